/*
 * A pause toggle: clicking while the menu is in its pause style returns to the main sequence,
 * otherwise it enters the pause sequence.
 */
using UnityEngine;

namespace SheneGame
{
  public class BtnPause : Common.MyButton
  {
    Manager _man;
    protected override void Start()
    {
      base.Start();
      _man = Manager.GetManager();
    }

    override protected void OnMouseDown()
    {
      base.OnMouseDown();
      
      if(_man.menuMan._style == MenuManager.Style.pause)
      {
	_man.SeqChange(Manager.SeqType.Main);
	return;
      }

      _man.SeqChange(Manager.SeqType.Pause);
    }
  }
}
