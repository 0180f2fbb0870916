/*
 * Starts a scene's audio and picks which of two objects to show. On start it sends "umar_screen"
 * to this object's components, loops one of two clips chosen from saved preferences, and shows
 * either mail or vin depending on the static banda_set.
 */
using UnityEngine;

public class controller : MonoBehaviour {

	[System.NonSerialized]
	public static int banda_set;
	[System.NonSerialized]
	public static int mosam_set;
	[System.NonSerialized]
	public static string naam;
	public AudioClip bg_fx;
	public AudioClip rain_fx;
	public GameObject vin, mail;

	// Use this for initialization
	void  Start ()
	{
				gameObject.SendMessage ("umar_screen");
				// A key that was never saved reads as 0, so the rain clip needs both "c" and "w"
				// stored as exactly 5 and 2.
				if (PlayerPrefs.GetInt ("c", 0) == 5 && PlayerPrefs.GetInt ("w", 0) == 2) {
						// A "music" value of 0, or an unset key, means sound is on; any other
						// value leaves the source silent.
						if (PlayerPrefs.GetInt ("music") == 0) {
								GetComponent<AudioSource> ().loop = true;
								GetComponent<AudioSource> ().clip = rain_fx;
								GetComponent<AudioSource> ().Play ();
						}
				} else {
						if (PlayerPrefs.GetInt ("music") == 0) {
								GetComponent<AudioSource> ().loop = true;
								GetComponent<AudioSource> ().clip = bg_fx;
								GetComponent<AudioSource> ().Play ();
						}
				}
				// Exactly one of the two objects ends up active.
				if (banda_set == 0) {
						mail.SetActive (true);
						vin.SetActive (false);
				} else {
						vin.SetActive (true);
						mail.SetActive (false);
				}
	}
	
	// Update is called once per frame
	void  Update ()
	{
	
	}
}
