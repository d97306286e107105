/*
 * Defines the parameter objects handed to each boxing scene, plus a fallback that builds sample
 * parameters when none were stored. Get looks up a scene's parameters in the shared SceneManager.
 * If none exist, it asks GetDebug for a preset matched on the scene name and stores it, then
 * returns it directly or through a callback after a YxThreadHandler run. The presets use
 * hard-coded boxers plus scene and career rows read from BoxingSqlite. The playing-scene
 * parameters also list the environment prefabs to load for a match.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using Jalrinor.Excel;
using Jalrinor.Excel.Json;
using Jalrinor.Scenes;
using Jalrinor.Cs;

using static Dev;

using SceneManager = Jalrinor.Scenes.SceneManager;

public class BoxingSceneParam : SceneParam
{
	private static Dictionary<string, int> fq;
	/// <summary>
	/// Matches the BoxingPlaying case name that GetDebug switches on.
	/// </summary>
	public const string KEY_BoxingPlaying = "BoxingPlaying";
	
	public BoxingSceneParam(){}

	public static BoxingSceneParam Get(string sceneName)
	{
		SceneParam param = SceneManager.GetInstance().GetSceneParams(sceneName);
		// A missing entry is filled with the debug preset and stored, so the preset is built once
		// per scene name and later calls get that stored object.
		if(param == null)
		{
			param = GetDebug(sceneName);
			SceneManager.GetInstance().SetSceneParams(sceneName, param);
		}
		// The as-cast yields null when the stored parameter is not a BoxingSceneParam.
		return param as BoxingSceneParam;
	}
	
	public static void Get(string sceneName, OnSceneParam onSceneParam)
	{
		// Runs the same lookup-or-create step as the synchronous Get through YxThreadHandler and
		// passes its result to the second lambda. The callback receives a SceneParam that has not
		// been cast to BoxingSceneParam.
		SingletonScript<YxThreadHandler>.GetInstance().Run<SceneParam>(
			() =>{
				SceneParam param = SceneManager.GetInstance().GetSceneParams(sceneName);
				if(param == null)
				{
					param = GetDebug(sceneName);
					SceneManager.GetInstance().SetSceneParams(sceneName, param);
				}
				return param;
			}, 
			(obj) => {
				// A null callback is allowed: the lookup and storing still happen, but nobody is
				// notified.
				if(onSceneParam != null)
					onSceneParam(obj);
				
			});
	}
	
	public static BoxingSceneParam GetDebug(string sceneName)
	{
		BoxingSceneParam param = null;

		// Names outside these cases leave param null, which Get then stores and returns.
		switch(sceneName)
		{
		//===== main menu =====
		case "BoxingMainMenu":
			BoxingMainMenuParam main = new BoxingMainMenuParam();
			main.sceneType = SceneType.MainMenu;
			param = main;
			break;

		//===== career >> playing =====
		case "BoxingPlaying":
			// Fills both boxers and the scene from the debug helpers and marks the match as
			// QuickPlay.
			param = new BoxingPlayingSceneParam()
			{
				scene = GetDebugScene(),
				player1Info = GetDebugPlayer(),
				player2Info = GetDebugOpponent(),
				sceneType = SceneType.QuickPlay
			};
			break;

		//===== select boxer  =====
		case "BoxingSelectBoxer":
			BoxingSelectBoxerParam selectBoxer = new BoxingSelectBoxerParam();
			selectBoxer.sceneType = SceneType.QuickPlay;
			selectBoxer.career = GetDebugCareer();
			param = selectBoxer;

			selectBoxer.gameResults = new GameResults();
			selectBoxer.gameResults.gameResult = 1;

			selectBoxer.player1Info = GetDebugPlayer();
			selectBoxer.player2Info = GetDebugOpponent();

			// The player slots are replaced with new PlayerStats before the sample counts are
			// added. Player 1 lands 80 of 100 punches thrown, and player 2 lands 50 of 60.
			RoundStats roundStats = new RoundStats(selectBoxer.player1Info, selectBoxer.player2Info);
			roundStats.playerStats[0] = new PlayerStats();
			roundStats.playerStats[1] = new PlayerStats();

			roundStats.playerStats[0].thrown += 100;
			roundStats.playerStats[0].landed += 80;
			roundStats.playerStats[1].thrown += 60;
			roundStats.playerStats[1].landed += 50;

			selectBoxer.roundStats = roundStats;
			param = selectBoxer;

			break;

		//===== boxer =====
		case "BoxingBoxer":
			param = new BoxingBoxerSceneParam()
			{
				sceneType = SceneType.Gym
			};
			break;

		//===== training ===== 
		case "BoxingGym":
			param = new BoxingGymSceneParam()
			{
				exerciseType = GymExercise.ExerciseType.Squat
			};
			break;

		}

		return param;
	}

	public static BoxerInfo GetDebugPlayer()
	{
		BoxerInfo player = new BoxerInfo(new Player());
		player.boxer.UID 			= "Player";
		player.boxer.Trunks 		= "Trunks_15";
		player.boxer.Shoes 			= "Shoes_03";
		player.boxer.Gloves 		= "Gloves_09";
		player.boxer.Body 			= "Body_01";
		player.boxer.Face 			= "Face_02";
		player.boxer.Hair 			= "Hair_02";
		player.boxer.HairColor 		= "HairColor_03";
		player.boxer.Moustache 		= "Moustache_01";
		player.boxer.Beard 			= "Beard_06";
		player.boxer.TattoBack 		= "TattoBack_03";
		player.boxer.TattoFront 	= "TattoFront_03";
		player.boxer.TattoShoulder 	= "TattoShoulder_03";
		
		player.boxer.Name 			= "Player";
		player.boxer.Nation 		= "China";
		player.boxer.Power 			= 100;
		player.boxer.Resistance 	= 100;
		player.boxer.Speed 			= 100;
		player.boxer.Stamina 		= 1000;
		player.boxer.Health 		= 100000f;
		player.boxer.PowerPunch 	= "RagePunch_1";
		player.boxer.Skill1 		= "Skill_3";
		player.boxer.Skill2 		= "Skill_9";
		player.boxer.Nation 		= "8_China";
		player.boxer.ATK_AI 		= 1.0f;
		player.boxer.DEF_AI 		= 1.0f;
		// Wraps the customized boxer in a new BoxerInfo together with every Props row from
		// BoxingSqlite. The first BoxerInfo is used only to hold the boxer while its fields are
		// set.
		return new BoxerInfo(player.boxer, BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.Props>());
	}
	
	public static BoxerInfo GetDebugOpponent()
	{
		BoxerInfo opponent = new BoxerInfo(new Jalrinor.Excel.Json.Boxer());
		opponent.boxer.UID 				= "Opponent";
		opponent.boxer.Trunks 			= "Trunks_16";
		opponent.boxer.Shoes 			= "Shoes_08";
		opponent.boxer.Gloves 			= "Gloves_10";
		opponent.boxer.Body 			= "Body_02";
		opponent.boxer.Face 			= "Face_01";
		opponent.boxer.Hair 			= "Hair_05";
		opponent.boxer.HairColor 		= "HairColor_06";
		opponent.boxer.Moustache 		= "Moustache_01";
		opponent.boxer.Beard 			= "Beard_02";
		opponent.boxer.TattoBack 		= "TattoBack_02";
		opponent.boxer.TattoFront 		= "TattoFront_02";
		opponent.boxer.TattoShoulder 	= "TattoShoulder_02";
		
		opponent.boxer.Name 			= "Opponent";
		opponent.boxer.Nation 			= "China";
		opponent.boxer.Power 			= 100;
		opponent.boxer.Resistance 		= 100;
		opponent.boxer.Speed 			= 100;
		opponent.boxer.Stamina 			= 1000;
		opponent.boxer.Health 			= 1000000;
		opponent.boxer.PowerPunch 		= "RagePunch_2";
		opponent.boxer.Skill1 			= "Skill_1";
		opponent.boxer.Skill2 			= "Skill_2";
		opponent.boxer.Nation 			= "6_Canada";
		opponent.boxer.ATK_AI 			= 0.0f;
		opponent.boxer.DEF_AI 			= 0.0f;
		// Built the same way as GetDebugPlayer, with different appearance and skills, a larger
		// Health, and zero ATK_AI and DEF_AI.
		return new BoxerInfo(opponent.boxer, BoxingSqlite.GetInstance().SelectAll<Jalrinor.Excel.Json.Props>());
	}
	
	public static Jalrinor.Excel.Json.Scene GetDebugScene()
	{
		// Takes the second scene from GetScenes, so that list must hold at least two entries.
		return BoxingSqlite.GetInstance().GetScenes()[1];
	}

	public static Jalrinor.Excel.Json.Career GetDebugCareer()
	{
		// Takes the first career from GetCareers, so at least one must exist.
		return BoxingSqlite.GetInstance().GetCareers()[0];
	}
}

public class BoxingMainMenuParam : BoxingSceneParam
{
	/// <summary>
	/// Defaults to QuickPlay, although GetDebug sets MainMenu for its preset.
	/// </summary>
	public SceneType sceneType = SceneType.QuickPlay;
	
	public BoxingMainMenuParam(){}
}

public class BoxingSelectBoxerParam : BoxingSceneParam
{
	public Jalrinor.Excel.Json.Career career;
	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	public GameResults gameResults;
	public RoundStats roundStats;
	public List<Referee> referees;
	public SceneType sceneType = SceneType.QuickPlay;

	public BoxingSelectBoxerParam(){}
}

public class BoxingBoxerSceneParam : BoxingSceneParam
{
	public SceneType sceneType = SceneType.Gym;
	
	public BoxingBoxerSceneParam(){}
}

public class BoxingPlayingSceneParam : BoxingSceneParam, LoadPrefab
{
	public Jalrinor.Excel.Json.Career career;
	public BoxerInfo player1Info;
	public BoxerInfo player2Info;
	public Jalrinor.Excel.Json.Scene scene;
	/// <summary>
	/// Defaults to Career, which makes GetPrefabsToLoad replace scene from career when career is
	/// set; GetDebug overrides it with QuickPlay.
	/// </summary>
	public SceneType sceneType = SceneType.Career;
	public int roundCount = 3;
	public int roundSec = 60;

	// Created in playing view.
	public PlayingView playingView;

	public BoxingPlayingSceneParam(){}

	public PrefabInfo[] GetPrefabsToLoad()
	{   
		// Only Career and CareerLoop look up the scene from career.Scene. Other types, and career
		// types with no career, keep the assigned scene, which must then be non-null for the
		// logging and path lines below.
		if (sceneType == SceneType.Career || sceneType == SceneType.CareerLoop)
		{
			if(career != null)
			{
				scene = BoxingSqlite.GetInstance().GetScene(career.Scene);
				Log.D("career scene");
			}
		}

		Log.D(scene.UID + ":" + scene.Path);

		bool isHigh = SysInfoManager.SysLevelHigh;
		PrefabInfo prefabInfo = new PrefabInfo();
		prefabInfo.name = scene.Name;
		// Picks the quality variant by system level. For example, a scene Path of Arena gives
		// Prefabs/Scene/Auditorium/Arena_high on a high-level device and Arena_low otherwise.
		prefabInfo.path	= "Prefabs/Scene/Auditorium/" + scene.Path + (isHigh? "_high": "_low");
		prefabInfo.parentName = "Environment";
		// Both prefabs are cloned under the object named Environment.
		prefabInfo.mergeType = PrefabInfo.MergeType.Clone;

		PrefabInfo viewersPrefab = new PrefabInfo();
		viewersPrefab.name = "viewers";
		viewersPrefab.path	= "Prefabs/Scene/Auditorium/viewers";
		viewersPrefab.parentName = "Environment";
		viewersPrefab.mergeType = PrefabInfo.MergeType.Clone;
		
		// High-level devices also load the viewers prefab, giving two entries; other devices get
		// only the scene prefab.
		return isHigh? new PrefabInfo[2] { prefabInfo, viewersPrefab }: new PrefabInfo[1] { prefabInfo };
	}
}

public class BoxingGymSceneParam : BoxingSceneParam
{
	public GymExercise.ExerciseType exerciseType;
	
	public BoxingGymSceneParam(){}
}

public class GameResults
{
	public int gameResult;
}
