/*
 * An event plugin that, when run, tells the item manager to use an item.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class PluginUseItem : EventPlugin
  {

    ItemManager _itemMan;

    public override void Do()
    {
      base.Do();
      _itemMan.UseItem();    
    }
    void Start()
    {
      _itemMan = Manager.GetManager().itemMan;
    }
  }
}
