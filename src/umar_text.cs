using UnityEngine;

public class umar_text : MonoBehaviour
{
	// The display that holds this text removes itself after 3 seconds, the time a notice stays up.
	void umar_set_text (string text)
	{
		GetComponent<TextMesh> ().text = text;
		Destroy (transform.parent.gameObject, 3);
	}
}
