/*
 * Opens once CountUp has been called _openNum times; Start zeroes the count and registers this key
 * with the room camera manager.
 */
using UnityEngine;
using LibGame;

namespace SheneGame
{
  public class KeyMoveInCount : EventKey
  {
    [SerializeField]
    public int roomNo;

    [SerializeField]
    int _openNum;

    int _inNum;
    RoomCameraManager _roomMan;

    public override bool IsOpen()
    {
      // An _openNum of zero or less opens at once.
      if(_inNum >= _openNum)
      {
	return true;
      }
      return false;
    }

    public void CountUp()
    {
      _inNum++;
    }

    void Start()
    {
      _inNum = 0;
      _roomMan = Manager.GetManager().roomCameraMan;
      _roomMan.AddKeyMoveInCount(this);
    }
  }
}
