/*
 * Loading scene that frees memory, prepares game data in the background, and then starts the next
 * scene. On the first entry, a one-time setup runs first, and the load is put off by five seconds
 * if the game has been played before. When data preparation completes, LoadingHandled may pick a
 * scene itself; otherwise the requested or default level loads, with a "Low" variant on low-end
 * systems. The progress bar eases toward full over time instead of following load progress.
 */
using UnityEngine;
using System;
using System.Collections;

using Jalrinor.Datas.Sqlites;

using Jalrinor.Scenes;
using Jalrinor.Res;
using Jalrinor.GameObjects;
using Jalrinor.Data;
using Jalrinor.Cs;

using Jalrinor.Boxing;

public class NGUISceneLoading : SceneLoading {
	
	public UISprite uiProgress;
	
	public float progress;
	
	public float speed = 0.5f;
	
	public UISprite loadingBlack;
	
	public UITexture loadingBg;
	
	public GameObject loading;
	
	public GameObject loadingInner;
	
	public override void Awake() {
		Platform.HideFeatureview();
		
		Resources.UnloadUnusedAssets();
		
		GC.Collect();
		
		// sPrepared false marks this as the first pass, so setup runs only once.
		if(!BoxingSqlite.sPrepared) {
			string conn = Jalrinor.Datas.Sqlites.YxSqlite.YxSqliteHelper.GetConnectionString("Workaround for thread");
			BoxingSqlite.WorkaroundNewGenerator();
			
			FlurryLoggerUtils.Installed();
			
			if(BoxingPref.GetInstance().playedOnce) {
				// Hides loadingBlack for the five-second wait.
				StartCoroutine(LoadDelay());
			} else {
				Load();
			}
		} else {
			Load();
		}
	}
	
	private IEnumerator LoadDelay() {
		loadingBlack.enabled = false;
		yield return new WaitForSeconds(5);
		Load();
	}
	
	private void Load() {
		if(loading != null) {
			loading.SetActiveRecursively(true);
		}
		if(loadingBg != null) {
			loadingBg.enabled = true;
		}
		if(loadingInner != null) {
			loadingInner.SetActiveRecursively(false);
		}
		
		// The first function builds the data singletons; the second runs afterwards with its
		// result, which is null here.
		YxThreadHandler.GetInstance().Run<object>(()=> {
			BoxingSqlite.GetInstance().Prepare();
			BoxingMem.GetInstance();
			BoxingPref.GetInstance();
			Jalrinor.Boxing.Achievements.BoxingAchievement.GetInstance();
			return null;
		}, (obj)=> {
			loadingBlack.enabled = false;
			// A true result means a scene load has already been started.
			if(!LoadingHandled()) {
				SceneManager smInstance = SceneManager.GetInstance();
				// 查看是否有携带跳转场景参数
				if(string.IsNullOrEmpty(smInstance.targetLevelName)) {
					// For example, with defaultLoading "X" on a low-end system, "XLow" loads.
					bool high = SysInfoManager.SysLevelHigh;
				
					if(high) {
						smInstance.LoadLevelAsync(this.defaultLoading, this, this);
					} else {
						smInstance.LoadLevelAsync(this.defaultLoading + "Low", this, this);
					}
					// The default path shows the full loading screen with its background; the two
					// branches below show only the inner panel.
					loading.SetActiveRecursively(true);
					loadingBg.enabled = true;
					loadingInner.SetActiveRecursively(false);
				} else if("BoxingMainMenu".Equals(smInstance.targetLevelName)) {
					bool high = SysInfoManager.SysLevelHigh;
				
					if(high) {
						smInstance.LoadLevelAsync(smInstance.targetLevelName, this, this);
					} else {
						smInstance.LoadLevelAsync(smInstance.targetLevelName + "Low", this, this);
					}
					loading.SetActiveRecursively(false);
					loadingBg.enabled = false;
					loadingInner.SetActiveRecursively(true);
				} else {
					// Other targets have no "Low" variant.
					smInstance.LoadLevelAsync(smInstance.targetLevelName, this, this);
					loading.SetActiveRecursively(false);
					loadingBg.enabled = false;
					loadingInner.SetActiveRecursively(true);
				}
			}
		});
	}
	
	/// <summary>
	/// Returns true only when it started a load: BoxingPlaying when tutorialPlaying is false,
	/// otherwise BoxingBoxer in Profile mode when tutorialProfile is false.
	/// </summary>
	public override bool LoadingHandled() {
		bool result = false;
		// 规则：battle > other...
		if(!BoxingPref.GetInstance().tutorialPlaying) {
			SceneManager smInstance = SceneManager.GetInstance();
			smInstance.LoadLevelAsync("BoxingPlaying", this, this);
			result = true;
		} else if(!BoxingPref.GetInstance().tutorialProfile) {
			BoxingBoxerSceneParam param = new BoxingBoxerSceneParam();
			param.sceneType = SceneType.Profile;
			SceneManager smInstance = SceneManager.GetInstance();
			smInstance.SetSceneParams("BoxingBoxer", param);
			smInstance.LoadLevelAsync("BoxingBoxer", this, this);
			
			result = true;
		}
		return result;
	}
	
	/// <summary>
	/// Loads a level directly and logs its progress each frame until it is done.
	/// </summary>
	IEnumerator TestLoad(string levelName) {
		AsyncOperation async = Application.LoadLevelAsync(levelName);
		while (!async.isDone) {
			Dev.Log.D("Scene Loading:" + async.progress);
			yield return 0;
		}
	}
	
	public override void OnStartLoading() {
		uiProgress.fillAmount = 0f;
	}
	
	public override void OnProgressLoading(float progress) {
	}
	
	public override void OnStopLoading() {
		uiProgress.fillAmount = 1f;
	}
	
	/// <summary>
	/// Moves a fraction speed*deltaTime of the remaining gap each frame; at speed 0.5, progress
	/// passes about 0.39 after one second.
	/// </summary>
	void Update() {
		this.progress = Mathf.Lerp(progress, 1f, speed * Time.deltaTime);
		uiProgress.fillAmount = progress;
	}
}
