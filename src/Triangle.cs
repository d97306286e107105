/*
 * Places this object halfway from back to the midpoint of left and right, facing away from back
 * along that line, and recomputes this every frame. lookAtPosition is the fourth corner of the
 * parallelogram on back, left and right, so it must be computed before the two edge vectors are
 * scaled.
 */
using UnityEngine;
public class Triangle : MonoBehaviour
{
	public GameObject left;
	public GameObject right;
	public GameObject back;
	public Vector3 lookAtPosition;

	public Vector3 centerPosition;

	public Vector3 backToLeft;
	public Vector3 backToRight;

	private Vector3 scale = new Vector3(0.25f, 0.25f, 0.25f);

	// Update is called once per frame
	void Update()
	{
		backToLeft = left.transform.position - back.transform.position;
		backToRight = right.transform.position - back.transform.position;
		lookAtPosition = back.transform.position + backToLeft + backToRight;

		backToLeft.Scale(scale);
		backToRight.Scale(scale);
		// With back (0,0,0), left (-2,0,4) and right (2,0,4), lookAt is (0,0,8), the scaled edges
		// are (-0.5,0,1) and (0.5,0,1), and the centre is (0,0,2).
		centerPosition = back.transform.position + backToLeft + backToRight;
		transform.position = centerPosition;
		transform.LookAt(lookAtPosition);

		Dev.DrawLine(back.transform.position, left.transform.position, Color.yellow);
		Dev.DrawLine(back.transform.position, right.transform.position, Color.yellow);
		Dev.DrawLine(left.transform.position, right.transform.position, Color.yellow);


		Dev.DrawLine(back.transform.position, centerPosition);
		// After scaling, backToLeft and backToRight hold quarter-length edges, so these lines are
		// a quarter as long as the full edges.
		Dev.DrawLine(back.transform.position, back.transform.position + backToLeft, Color.blue);
		Dev.DrawLine(back.transform.position, back.transform.position + backToRight, Color.blue);
	}
}
