/*
 * An event key that opens only once the manager reports the inspector-set area and stage as
 * cleared.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class KeyIsClear : EventKey
  {
    [SerializeField]
    int area;
    [SerializeField]
    int stage;
    
    Manager _man;

    public override bool IsOpen()
    {
      return _man.IsClear(area,stage);
    }
    void Start()
    {
      _man = Manager.GetManager();
    }

  }
}
