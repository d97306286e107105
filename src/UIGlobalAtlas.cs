using UnityEngine;

/// <summary>
/// Empty component; its presence on an object is all it contributes.
/// </summary>
public class UIGlobalAtlas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
