/*
 * On high-level systems only, creates two flame objects under the given parents when the script
 * awakes. Each one is placed, anchored to the UI camera and registered with GameObjectPool; on
 * other systems nothing is created.
 */
using UnityEngine;
using Jalrinor.Res;

// Load 2 flames
public class FlameLoader : MonoBehaviour {

    public Transform flame01Parent;
    public Transform flame02Parent;
    public Camera uiCamera;

	private void Awake () {
	    if (SysInfoManager.SysLevelHigh) {
            // Setting transform.parent keeps the world position, so local position and scale are
            // reset right after parenting.
            GameObject flame01 = ResManager.Instantiate<GameObject>("Prefabs/Scene/flame01");
            // Giving the object a fixed name lets it be found as "flame01".
            flame01.name = "flame01";
            flame01.transform.parent = flame01Parent;
            flame01.transform.localPosition = new Vector3(0f, 0f, -10f);
            flame01.transform.localScale = Vector3.one;
            // The prefab must carry a UIAnchor, or the next line fails on null.
            UIAnchor a01 = flame01.GetComponent<UIAnchor>();
            a01.uiCamera = uiCamera;
            a01.container = flame01Parent.gameObject;
            GameObjectPool.GetInstance().Add(flame01);

            // Same steps as flame01, but with the second prefab and flame02Parent.
            GameObject flame02 = ResManager.Instantiate<GameObject>("Prefabs/Scene/flame02");
            flame02.name = "flame02";
            flame02.transform.parent = flame02Parent;
            flame02.transform.localPosition = new Vector3(0f, 0f, -10f);
            flame02.transform.localScale = Vector3.one;
            UIAnchor a02 = flame02.GetComponent<UIAnchor>();
            a02.uiCamera = uiCamera;
            a02.container = flame02Parent.gameObject;
            GameObjectPool.GetInstance().Add(flame02);
	    }
	}
}
