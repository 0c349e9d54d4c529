/*
 * An event plugin that, when run, adds the inspector-set item type to the item manager.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class PluginGetItem : EventPlugin
  {
    [SerializeField]
    ItemManager.ItemTypes _itemType;
    ItemManager           _itemMan;
    public override void Do()
    {
      base.Do();
      _itemMan.AddItem(_itemType);
    }

    void Start()
    {
      _itemMan = Manager.GetManager().itemMan;
    }
  }
}
