/*
 * Each frame, places this object at the midpoint of left and right and turns it to face right.
 * Adding both positions and scaling by 0.5 gives the midpoint: left (0,0,0) and right (2,0,4) give
 * (1,0,2).
 */
using UnityEngine;

public class Line : MonoBehaviour {

	public GameObject left;
	public GameObject right;

	public Vector3 centerPosition;

	private Vector3 scale = new Vector3(0.5f, 0.5f, 0.5f);

	// Update is called once per frame
	void Update () 
	{
		centerPosition = left.transform.position + right.transform.position;
		centerPosition.Scale(scale);
		transform.position = centerPosition;
		transform.LookAt(right.transform.position);

		Dev.DrawLine(centerPosition, left.transform.position, Color.blue);
		Dev.DrawLine(centerPosition, right.transform.position, Color.green);	
	}
}
