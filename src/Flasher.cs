/*
 * Flashes a material by animating its shininess and specular range over FLASH_TIME seconds, once
 * Flash or RandomLight sets flashTime. Update counts flashTime down and writes both values on each
 * frame while it is positive.
 */
using UnityEngine;

public class Flasher : MonoBehaviour
{
	private const string FLASH_SHININESS = "_Shininess";
	private const string FLASH_SPEC = "_SpecRange";
	public const float FLASH_TIME = 0.3f;
	Vector2 shininessRange = new Vector2(1f, 0f);
	Vector2 specRange = new Vector2(1.2f, 4f);
	private Material material;

	public float flashTime;

	public void Start()
	{
		material = GetMaterial();
	}

	private void Update()
	{
		if (material == null)
			material = GetMaterial();
		
		if (flashTime > 0)
		{
			flashTime -= Time.deltaTime;
			// The ratio runs from 1 down to 0. At flashTime 0.15 it is 0.5, which gives shininess
			// 0.5 and spec range 2.6; the flash ends near shininess 1 and spec 1.2.
			float shine = flashTime / FLASH_TIME;
			shine = shininessRange.x + (shininessRange.y - shininessRange.x) * shine;

			float Spec = flashTime / FLASH_TIME;
			Spec = specRange.x + (specRange.y - specRange.x) * Spec;

			material.SetFloat(FLASH_SPEC, Spec);
			material.SetFloat(FLASH_SHININESS, shine);
		}
	}

	public void Flash()
	{
		flashTime = FLASH_TIME;
	}

	private Material GetMaterial()
	{
		// sharedMaterial is the material asset shared between renderers, so the flash shows on
		// every renderer that uses it.
		Material material = gameObject.GetComponent<Renderer>().sharedMaterial;
		return material;
	}
}
