/*
 * Runs a local function chosen by the inspector-set event type; GetMedal, the only type, awards a
 * medal through the manager.
 */
using UnityEngine;
using System.Collections.Generic;
using LibGame;

namespace SheneGame
{
  public class PluginLocalFuncs : EventPlugin
  {
    public enum EventTypes
    {
      GetMedal,
    }

    [SerializeField]
    EventTypes _event;

    private delegate void Func();
    List<Func> _funcs;
    Manager _man;

    public override void Do()
    {
      base.Do();
      // The enum value indexes _funcs, so Awake must add one function per enum member, in enum
      // order.
      _funcs[(int)_event]();      
    }

    private void GetMedal()
    {
      _man.GetMedal();
    }

    void Awake()
    {
      _funcs = new List<Func>();

      _funcs.Add(GetMedal);
    }

    void Start()
    {
      _man = Manager.GetManager();
    }
  }
}
