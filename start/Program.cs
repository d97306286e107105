using System;
using UnityEngine;

// The start: does Unity's part and no more. It makes the objects that live for the whole run, hands the engine
// stand-in the first scene, BoxingLoading, and runs frames until the argument (frames, or seconds with "s") runs out.
public static class Program
{
	public static int Main(string[] args)
	{
		string limit = args.Length > 0 ? args[0] : "300";
		bool seconds = limit.EndsWith("s");
		float count = float.Parse(seconds ? limit.Substring(0, limit.Length - 1) : limit);

		Engine.Scenes["BoxingLoading"] = BuildLoading;
		Engine.SceneLoaded += name => Console.WriteLine("== Scene loaded: " + name);

		GlobalManager.GetInstance();
		BoxingUnityHandler.GetInstance().gameObject.AddComponent<UnityHandler>();
		BoxingInitializer.GetInstance();

		Application.LoadLevel("BoxingLoading");
		for(int frame = 0; !Engine.QuitRequested && (seconds ? Time.time < count : frame < count); frame++)
		{
			Engine.Step();
		}
		return 0;
	}

	// BoxingLoading as its scene holds it: the loading script with blank objects in its editor fields.
	public static void BuildLoading()
	{
		// Fields first, as Unity's scene loading sets them before Awake runs.
		GameObject root = new GameObject("Loading");
		root.SetActive(false);
		NGUISceneLoading sceneLoading = root.AddComponent<NGUISceneLoading>();
		sceneLoading.defaultLoading = "BoxingMainMenu";
		sceneLoading.uiProgress = new GameObject("progress").AddComponent<UISprite>();
		sceneLoading.loadingBlack = new GameObject("loadingBlack").AddComponent<UISprite>();
		sceneLoading.loadingBg = new GameObject("loadingBg").AddComponent<UITexture>();
		sceneLoading.loading = new GameObject("loading");
		sceneLoading.loadingInner = new GameObject("loadingInner");
		root.SetActive(true);
	}
}
