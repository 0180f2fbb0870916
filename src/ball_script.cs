using UnityEngine;

public class ball_script : MonoBehaviour
{
	// thapa, the bounce: set when the ball touches down, cleared by banda when it handles the stop.
	public static bool thapa;
	private Rigidbody body;

	void Awake ()
	{
		thapa = false;
		body = GetComponent<Rigidbody> ();
	}

	void Update ()
	{
		// A ball not yet struck is still constrained and reports nothing.
		if (thapa && body.constraints == RigidbodyConstraints.None && body.velocity == Vector3.zero)
			banda.ball_stop = true;
	}

	void OnCollisionEnter (Collision collision)
	{
		thapa = true;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "hole") {
			banda.ball_hole = true;
			// The ball drops into the cup and stays there.
			transform.position = other.transform.position;
			body.velocity = Vector3.zero;
		} else if (other.tag == "water") {
			banda.water_hazard = true;
			Destroy (gameObject);
		} else if (other.tag == "out") {
			banda.out_bounds = true;
			Destroy (gameObject);
		}
	}
}
