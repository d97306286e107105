/*
 * Base for selector-change commands; SetLockedIcon activates the named icon only when the given
 * boxer is locked.
 */
using UnityEngine;
using Jalrinor.Excel;
using Jalrinor.Excel.Json;


public abstract class PlayerChange : BoxingCommand
{
	protected PlayerChange() : base()
	{
	}

	public void SetLockedIcon(BoxerInfo boxerInfo, string iconName)
	{
		goPool.Find(iconName).SetActiveRecursively(boxerInfo.boxer.Locked);
	}
}
