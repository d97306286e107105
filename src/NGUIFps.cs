/*
 * Settings and counters for a frame-rate readout shown in a label.
 */
using UnityEngine;


using System.Runtime.CompilerServices;
public class NGUIFps : MonoBehaviour
{
	public float updateInterval = 0.5f;
	
	public UILabel guiText;
	
	private float accum;
	
	private int frames;
	
	private float timeleft;
}
