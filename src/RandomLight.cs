/*
 * Makes ambient lights flicker on high-level systems. At a fixed interval it moves and resizes one
 * child LightScale, and now and then it flashes every registered Flasher at once. Awake sets the
 * static instance and creates the flasher list, so Register and Unregister work only after Awake
 * has run.
 */
using UnityEngine;
using System.Collections.Generic;


public class RandomLight : MonoBehaviour
{
	public bool high;
	
	public float lightLastTime;
	public float flasherLastTime;

	public float xRange = 5;
	public float yRange = 5;
	public float scaleMin = 0.2f;
	public float scaleMax = 1;

	public float lightTimeStep = 0.1f;
	public float flasherTimeStep = 2f;

	public LightScale[] lights;

	public List<Flasher> flashers;

	public bool on = true;

	private static RandomLight sInstance;

	public static RandomLight GetInstance()
	{
		return sInstance;
	}

	public void Register(Flasher flasher)
	{
		// Duplicates are ignored, so a flasher registered twice is still flashed once.
		if (!flashers.Contains(flasher))
		{
			flashers.Add(flasher);
		}
	}

	public void Unregister(Flasher flasher)
	{
		flashers.Remove(flasher);
	}

	void Awake()
	{
		sInstance = this;
		flashers = new List<Flasher>();
		lights = GetComponentsInChildren<LightScale>();
		high = SysInfoManager.SysLevelHigh;
	}

	void Update()
	{
		if (on && high)
		{
			// One light is picked each lightTimeStep; the integer Random.Range excludes its upper
			// bound, so the index falls between 0 and Length-1.
			if (Time.time - lightLastTime > lightTimeStep)
			{
				lightLastTime = Time.time;
				RandomSet(lights[Random.Range(0, lights.Length)]);
			}

			if (Time.time - flasherLastTime > flasherTimeStep)
			{
				flasherLastTime = Time.time;
				// Every flasherTimeStep seconds there is a 10% chance that all flashers flash
				// together.
				if (Random.value < 0.1f)
				{
					for (int i = 0; i < flashers.Count; i++)
					{
						// Entries whose object has been destroyed compare equal to null in Unity
						// and are skipped.
						if (flashers[i] != null)
						{
							flashers[i].flashTime = Flasher.FLASH_TIME;
						}
					}
				}
			}
		}
	}

	private void RandomSet(LightScale lightScale)
	{
		float x = Random.Range(-xRange, xRange);
		float y = Random.Range(-yRange, yRange);
		lightScale.transform.localPosition = new Vector3(x, y, 0);
		// LightScale then shrinks size by scaleSpeed per second: a size of 1 at the default speed
		// of 10 reaches 0 in 0.1 s, the default lightTimeStep.
		lightScale.size = Random.Range(scaleMin, scaleMax);
	}
}
