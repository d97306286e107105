// Stand-in for Unity's standard-assets BlurEffect image effect: holds its settings, blurs nothing.
using UnityEngine;

public class BlurEffect : MonoBehaviour {
	public int iterations = 3;
	public float blurSpread = 0.6f;
}
