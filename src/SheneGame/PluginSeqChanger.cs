/*
 * Switches the manager to the inspector-set sequence when run, then turns off this object's 2D
 * collider.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class PluginSeqChanger : EventPlugin
  {
    [SerializeField]
    Manager.SeqType _moveSeq;
    
    Manager _man;

    public override void Do()
    {
      base.Do();
      _man.SeqChange(_moveSeq);
      this.collider2D.enabled = false;
    }

    void Start()
    {
      _man = Manager.GetManager();
    }
  }
}
