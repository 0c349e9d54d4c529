/*
 * An event sender that registers itself with the room camera manager at Start.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class SenderMove : EventSender
  {
    RoomCameraManager _roomMan;

    void Start()
    {
      _roomMan = Manager.GetManager().roomCameraMan;
      _roomMan.AddSenderMove(this);
    }
  }
}
