using UnityEngine;

namespace SheneGame
{
  public class Item : MonoBehaviour
  {
    Manager _man;

    void Start()
    {
      _man = Manager.GetManager();
    }
    
    void Update()
    {
  
    }

    /// <summary>
    /// Hands the inspector-set types to the item manager and takes this item out of the room.
    /// </summary>
    void OnMouseDown()
    {
      _man.itemMan.AddItem(types);
      Destroy(gameObject);
    }
    
    public ItemManager.ItemTypes types;
  }
}
