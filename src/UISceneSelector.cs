/*
 * List selector whose Items are read from BoxingSqlite's scenes during Awake.
 */
using UnityEngine;
using Jalrinor.UI ;
using Jalrinor.Excel.Json;

public class UISceneSelector : AbsListSelector<Scene> {

	// Use this for initialization
	void Awake () {

		BoxingSqlite sqlite = BoxingSqlite.GetInstance() ;
		Items = sqlite.GetScenes();
	}
	
}
