using UnityEngine;

public class RateU : MonoBehaviour
{
	public Texture rateUsTexture;
	// Read by banda.Start for the scorecard's Rate Us button; being static it outlives the scene.
	public static Texture rateUs;

	void Awake ()
	{
		rateUs = rateUsTexture;
	}
}
