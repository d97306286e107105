// Stand-in for NGUI's UIAtlas: the sprite sheet a UISprite draws from.
using UnityEngine;

public class UIAtlas : MonoBehaviour {
}
