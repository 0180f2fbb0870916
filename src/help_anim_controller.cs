/*
 * Plays a tap-then-swipe hint each time the object is enabled. OnEnable puts the hand at y -2.5,
 * hides the text and starts change_hand. After 2 seconds the first text and the pressed hand
 * appear. Three seconds later the text changes and can_move lets Update raise the hand until it is
 * restored to normal.
 */
using UnityEngine;
using System.Collections;

public class help_anim_controller : MonoBehaviour
{
	
		public Sprite hand_normal, hand_pressed, text1, text2;
		public GameObject text_;
		private bool can_move;

		void Update ()
		{
				if (can_move) {
						transform.localPosition = new Vector3 (transform.localPosition.x,
		                                      transform.localPosition.y + 0.2f,
		                                      transform.localPosition.z);
						// At 0.2 per frame from -2.5, the hand reaches 2.5 after about 25 frames.
						if (transform.localPosition.y >= 2.5f) {
								can_move = false;
								GetComponent<SpriteRenderer>().sprite=hand_normal;
						}
				}
		}

		IEnumerator change_hand ()
		{
				yield return new WaitForSeconds(2);
				text_.SetActive (true);
		text_.GetComponent<SpriteRenderer> ().sprite=text1;
		GetComponent<SpriteRenderer>().sprite=hand_pressed;
				yield return new WaitForSeconds(3);
				text_.GetComponent<SpriteRenderer> ().sprite=text2;
				can_move = true;
		}

		void OnEnable ()
		{
				// Clearing can_move keeps Update still until the delays finish again.
				can_move = false;
				transform.localPosition = new Vector3 (transform.localPosition.x, -2.5f, transform.localPosition.z);
				text_.SetActive (false);
				StartCoroutine (change_hand ());
		}
}
