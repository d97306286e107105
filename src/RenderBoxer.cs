using System;
using UnityEngine;

/// <summary>
/// Draws a boxer's looks (body, hair, gear) on the model it sits on. While setLocked is set the
/// drawn boxer is kept.
/// </summary>
public class RenderBoxer : MonoBehaviour {

	public bool setLocked;

	public void Set(BoxerInfo boxerInfo) {
		throw new NotImplementedException();
	}
}
