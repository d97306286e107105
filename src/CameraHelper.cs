/*
 * Tells input code whether a screen point lands on UI, by casting a ray from each UI camera. Awake
 * stores the instance in a static field, so GetInstance returns the last instance to wake, or null
 * before any has.
 */
using UnityEngine;
using Jalrinor.Cs;
using Jalrinor.Dev;

public class CameraHelper : MonoBehaviour
{
	public Camera[] uiCameras;

	private static CameraHelper sCameraHelper;

	public static CameraHelper GetInstance()
	{
		return sCameraHelper;
	}

	void Awake()
	{
		sCameraHelper = this;
	}

	public bool HitUi(Vector2 position)
	{
		var result = false;
		try{
			if (uiCameras != null)
			{
				for (int i = 0; i < uiCameras.Length; i++)
				{
					var camera = uiCameras[i];
					if (camera != null)
					{
						RaycastHit hit = new RaycastHit();
						// Only the nearest collider within 60000 units counts; if a non-UI object
						// lies in front of the UI, that camera reports no UI hit.
						Physics.Raycast(camera.ScreenPointToRay(position), out hit, 60000f);
						if (hit.transform != null)
						{
							// One camera hitting a UI, UI_21 or UI_22 object makes the result
							// true, and later cameras cannot reset it.
							if (LayerHelper.IsLayer(hit.transform.gameObject.layer, "UI")
								||
								LayerHelper.IsLayer(hit.transform.gameObject.layer, "UI_21")
									||
									LayerHelper.IsLayer(hit.transform.gameObject.layer, "UI_22"))
							{
								result = true;
							}
						}
					}
				}
			}
		}
		catch(UnityException e){
			// A Unity exception is logged, and the result gathered so far is returned.
			Dev.Log.E(e);		
		}
		return result;
	}
}
