/*
 * Tints the attached Light according to the arena chosen for the playing scene. Start requests the
 * BoxingPlaying scene param through a callback and maps its scene UID to an RGB colour written as
 * 0–255 values divided by 255.
 */
using UnityEngine;

public class LightMat : MonoBehaviour {

	// Use this for initialization
	void Start () {

        BoxingSceneParam.Get(BoxingScene.BoxingPlaying, (sceneParam) => {
            BoxingPlayingSceneParam boxingPlayingSceneParam = sceneParam as BoxingPlayingSceneParam;
            Light light = GetComponent<Light>();
            // A UID other than Scene_1 to Scene_5 leaves the light's colour unchanged.
            switch (boxingPlayingSceneParam.scene.UID)
            {
                case "Scene_1":
                    // The casts make each division floating point, e.g. 237 / 255 ≈ 0.929; integer
                    // division would give 0.
                    light.color = new Color((float)237 / 255, (float)236 / 255, (float)247 / 255);
                    break;
                case "Scene_2":
                    light.color = new Color((float)247 / 255, (float)245 / 255, (float)244 / 255);
                    break;
                case "Scene_3":
                    light.color = new Color((float)220 / 255, (float)218 / 255, (float)238 / 255);
                    break;
                case "Scene_4":
                    light.color = new Color((float)250 / 255, (float)253 / 255, (float)247 / 255);
                    break;
                case "Scene_5":
                    light.color = new Color((float)242 / 255, (float)231 / 255, (float)227 / 255);
                    break;
            }
        });
    }
}
