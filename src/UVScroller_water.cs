/*
 * Each frame shifts three texture offsets on the material by different fractions of elapsed time
 * times scrollSpeed.
 */
using UnityEngine;

[System.Serializable]
public class UVScroller_water : MonoBehaviour
{
	public float scrollSpeed;
	
	public UVScroller_water()
	{
		scrollSpeed = 0.1f;
	}
	
	public virtual void Update()
	{
		float offset;
		// At the default 0.1 and ten seconds, offset is 1, giving main texture (0.3, 1).
		offset = Time.time * scrollSpeed;
		
		var mat = GetComponent<Renderer>().material;
		mat.SetTextureOffset("_MainTex", new Vector2(offset * 0.3f, offset * 1));
		mat.SetTextureOffset("_HeightTex", new Vector2(offset / 2, offset));
		mat.SetTextureOffset("_FoamTex", new Vector2(offset / 4, offset * 1));
	}
	
	public virtual void Main()
	{
	}
}
