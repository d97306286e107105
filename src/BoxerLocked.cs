/*
 * Posts a locked-boxer event for the boxer currently shown by one of the two player selectors,
 * picked by the index given at construction, then ends the command.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.UI;
using Jalrinor.Events;


public class BoxerLocked : BoxingCommand
{	
	int index;

	public BoxerLocked(int index) : base()
	{
		this.index = index;
	}

	override public void Execute(Commander commander, object obj)
	{
		BoxerInfo boxerInfo = null;
		// Only index 1 reads UIPlayer1; any other value, including 0, reads UIPlayer2.
		if (index == 1)
			boxerInfo = goPool.FindComponent<UIPlayerSelector>("UIPlayer1").Current();
		else
			boxerInfo = goPool.FindComponent<UIPlayerSelector>("UIPlayer2").Current();

		UIHandlerLockedBoxer.LockedBoxerEvent ev = new UIHandlerLockedBoxer.LockedBoxerEvent();
		ev.boxerInfo = boxerInfo;

		EventManager.GetInstance().Post(ev);

		base.OnExecuteEnd(commander, obj);
	}
}
