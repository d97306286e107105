using UnityEngine;

public class LightScale : MonoBehaviour
{
	public float size;

	public float scaleSpeed = 10;

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
		// Shrinks at scaleSpeed per second and stops once size drops below zero.
		if (size >= 0)
		{
			size -= Time.deltaTime * scaleSpeed;
			transform.localScale = Vector3.one * size;
		}
	}
}
