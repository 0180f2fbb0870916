using UnityEngine;

public class AutoAim : MonoBehaviour
{
	public Transform target;
	public Transform target_look;
	public float distance = 50;
	public float height = 12;
	public float rotationDamping;
	public bool gaindi_going;
	public bool one_item;

	void LateUpdate ()
	{
		// With no target the camera stays where it is.
		if (target == null)
			return;

		float heading = transform.eulerAngles.y;
		if (!one_item) {
			// Behind the target means away from target_look, so the camera faces from the target toward it.
			if (target_look != null) {
				Vector3 look = target_look.position - target.position;
				heading = Mathf.Atan2 (look.x, look.z) * Mathf.Rad2Deg;
			}
		} else if (gaindi_going) {
			// In flight the heading turns toward the ball's direction of travel.
			Vector3 v = target.GetComponent<Rigidbody> ().velocity;
			if (new Vector3 (v.x, 0, v.z).magnitude > 0.1f)
				heading = Mathf.LerpAngle (heading, Mathf.Atan2 (v.x, v.z) * Mathf.Rad2Deg, rotationDamping * Time.deltaTime);
		}

		Vector3 back = new Vector3 (Mathf.Sin (heading * Mathf.Deg2Rad), 0, Mathf.Cos (heading * Mathf.Deg2Rad));
		transform.position = target.position - back * distance + Vector3.up * height;
		transform.LookAt (target);
	}
}
