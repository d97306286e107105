using System;
using System.IO;
using System.Reflection;
using Jalrinor.UI;
using UnityEngine;
using Xunit;

// Every test drives the one engine stand-in, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// What a scene holds for a test: a data folder of its own, the scene's screen machinery, the named objects and
// buttons the code looks up; taps arrive as NGUI's camera sends them.
public static class TestScene
{
	// A fresh game, as a new process would start it: its own PlayerPrefs and boxing.db, nothing in the engine, and
	// the game's plain singletons (the database, the stores, the event manager...) made anew when next asked for.
	public static string NewData()
	{
		string path = Path.Combine(Path.GetTempPath(), "boxing-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(path);
		Environment.SetEnvironmentVariable("BOXING_DATA_PATH", path);
		Engine.Reset(true);
		foreach(Type type in typeof(BoxingSqlite).Assembly.GetTypes())
		{
			foreach(FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic))
			{
				if(field.FieldType == type && !typeof(UnityEngine.Object).IsAssignableFrom(type) && !field.IsInitOnly)
				{
					(field.GetValue(null) as BoxingSqlite)?.CloseConnection();
					field.SetValue(null, null);
				}
			}
		}
		return path;
	}

	// Loads a UI scene as the game does: the builder makes its objects, then the screen flow and the tap handler start.
	public static void Load(string scene, Action build = null)
	{
		Engine.Scenes[scene] = () =>
		{
			if(build != null)
			{
				build();
			}
			GameObject ui = new GameObject("_UI");
			ui.AddComponent<BoxingUIEpic>();
			ui.AddComponent<BoxingUIHandler>();
		};
		Application.LoadLevel(scene);
		Wait(0.1f);
	}

	public static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if(parent != null)
		{
			go.transform.parent = parent.transform;
		}
		go.SetActive(active);
		return go;
	}

	public static T Make<T>(string name, GameObject parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	public static GameObject Button(string name, GameObject parent = null)
	{
		GameObject button = Make(name, parent);
		button.AddComponent<UIEvent>();
		return button;
	}

	// A click on the named button, active or not, made first when the scene lacks it.
	public static void Tap(string name)
	{
		GameObject button = GameObjectPool.GetInstance().Find(name);
		if(button == null || button.GetComponent<UIEvent>() == null)
		{
			button = Button(name);
		}
		button.SendMessage("OnClick");
		Engine.Step();
	}

	// Frames for that many seconds of real time (UI tweens run in it, whatever the time scale).
	public static void Wait(float seconds)
	{
		Engine.Run((int)Math.Ceiling(seconds / Time.unscaledDeltaTime));
	}
}
