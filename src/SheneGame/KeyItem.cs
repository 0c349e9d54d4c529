/*
 * An event key that opens only while the item selected in the item manager equals the
 * inspector-set key item.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class KeyItem : EventKey
  {
    [SerializeField]
    ItemManager.ItemTypes _keyItem;
    ItemManager _itemMan;
    public override bool IsOpen()
    {
      if(_itemMan.GetSelItem() == _keyItem)
      {
            return true;
      }
      return false;
    }

    void Start()
    {
      _itemMan = Manager.GetManager().itemMan;
    }
  }
}
