/*
 * An event sender carrying a room number that registers itself with the room camera manager at
 * Start.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class SenderView : EventSender
  {
    public int roomNo;
    RoomCameraManager _roomMan;
    
    void Start()
    {
      _roomMan = Manager.GetManager().roomCameraMan;
      _roomMan.AddSenderView(this);
    }
  }
}
