/*
 * An event plugin that, when run, tells the room camera manager to move to the inspector-set extra
 * number.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class PluginMove : EventPlugin
  {
    [SerializeField]
    int _extraNo;

    Manager _man;

    public override void Do()
    {
      base.Do();
      _man.roomCameraMan.MoveExtra(_extraNo);
    }
    void Start()
    {
      _man = Manager.GetManager();
    }
  }
}
