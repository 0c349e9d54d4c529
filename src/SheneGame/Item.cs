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
    /// Hands the inspector-set types to the item manager on each click.
    /// </summary>
    void OnMouseDown()
    {
      _man.itemMan.AddItem(types);
    }
    
    public ItemManager.ItemTypes types;
  }
}
