/*
 * Tints the viewer material by arena. In the BoxingPlaying scene the color comes from the scene
 * parameter's scene UID; in any other scene a fixed color is used.
 */
using UnityEngine;
using Jalrinor.Scenes;

public class ViewerMat : MonoBehaviour
{

    void Start()
    {
        if (Application.loadedLevelName.Equals("BoxingPlaying"))
        {
            BoxingSceneParam.Get("BoxingPlaying", delegate(SceneParam sceneParam)
            {
                BoxingPlayingSceneParam param = sceneParam as BoxingPlayingSceneParam;

                MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
                // Unknown UIDs leave the color unchanged. The color is applied inside the
                // callback, so it lands whenever the parameter is delivered.
                switch (param.scene.UID)
                {
                    case "Scene_1":
                        // sharedMaterial is changed, so every renderer using this material takes
                        // the same tint rather than just this object.
                        meshRenderer.sharedMaterial.color = new Color(0.9881657f, 140f / 255f, 112f / 255f);
                        break;
                    case "Scene_2":
                        meshRenderer.sharedMaterial.color = new Color(116f / 255f, 123f / 255f, 177f / 255f);
                        break;
                    case "Scene_3":
                        meshRenderer.sharedMaterial.color = new Color(213f / 255f, 99f / 255f, 99f / 255f);
                        break;
                    case "Scene_4":
                        meshRenderer.sharedMaterial.color = new Color(121f / 255f, 116f / 255f, 213f / 255f);
                        break;
                    case "Scene_5":
                        meshRenderer.sharedMaterial.color = new Color(255f / 255f, 80f / 255f, 120f / 255f);
                        break;
                }
            });
        }
        else
        {
            MeshRenderer meshRenderer = GetComponent<MeshRenderer>();
            // Same color as Scene_2.
            meshRenderer.sharedMaterial.color = new Color(116f / 255f, 123f / 255f, 177f / 255f);
        }
    }
}
