using System.Collections.Generic;
using UnityEngine;
using Jalrinor.Res;

/// <summary>
/// Draws a boxer's looks on the parts of the model it sits on: the skin, gear and tattoo textures,
/// and the face, hair, moustache and beard prefabs (the hair ones in the hair colour). While
/// setLocked is set (the select screens), a locked boxer is drawn in the locked material.
/// </summary>
public class RenderBoxer : MonoBehaviour {

	public bool setLocked;

	// Each part's own material; the locked material only stands in for it.
	private Dictionary<Renderer, Material> materials = new Dictionary<Renderer, Material>();

	public void Set(BoxerInfo boxerInfo) {
		Material locked = setLocked && boxerInfo.boxer.Locked ? ResManager.Load<Material>("Materials/boxer_locked") : null;
		string[] rgb = boxerInfo.HairColor.Split(',');
		Color hairColor = new Color(float.Parse(rgb[0]) / 255f, float.Parse(rgb[1]) / 255f, float.Parse(rgb[2]) / 255f);

		foreach (Transform part in GetComponentsInChildren<Transform>(true)) {
			switch (part.name) {
			case "body": Paint(part.gameObject, boxerInfo.BodyTexture, Color.white, locked); break;
			case "trunks": Paint(part.gameObject, boxerInfo.TrunkTexture, Color.white, locked); break;
			case "shoes": Paint(part.gameObject, boxerInfo.ShoesTexture, Color.white, locked); break;
			case "golves": Paint(part.gameObject, boxerInfo.GlovesTexture, Color.white, locked); break;
			case "TattooChest": Paint(part.gameObject, boxerInfo.TattoFrontTexture, Color.white, locked); break;
			case "TattooHand": Paint(part.gameObject, boxerInfo.TattoShoulderTexture, Color.white, locked); break;
			case "TattooBack": Paint(part.gameObject, boxerInfo.TattoBackTexture, Color.white, locked); break;
			case "face": Paint(Wear(part, boxerInfo.FacePath), boxerInfo.FaceTexture, Color.white, locked); break;
			case "hair": Paint(Wear(part, boxerInfo.HairPath), null, hairColor, locked); break;
			case "moustache": Paint(Wear(part, boxerInfo.MoustachePath), null, hairColor, locked); break;
			case "beard": Paint(Wear(part, boxerInfo.BeardPath), null, hairColor, locked); break;
			}
		}
	}

	// The part holds a new copy of the prefab in place of the last one.
	private GameObject Wear(Transform part, string path) {
		foreach (Transform old in part) {
			foreach (Renderer renderer in old.GetComponentsInChildren<Renderer>(true)) {
				materials.Remove(renderer);
			}
			Destroy(old.gameObject);
		}
		GameObject worn = ResManager.Instantiate<GameObject>(path);
		worn.transform.parent = part;
		return worn;
	}

	private void Paint(GameObject go, string texture, Color color, Material locked) {
		foreach (Renderer renderer in go.GetComponentsInChildren<Renderer>(true)) {
			if (!materials.ContainsKey(renderer)) {
				materials[renderer] = renderer.material;
			}
			Material material = materials[renderer];
			if (texture != null) {
				material.mainTexture = ResManager.Load<Texture>(texture);
			}
			material.color = color;
			renderer.material = locked ?? material;
		}
	}
}
