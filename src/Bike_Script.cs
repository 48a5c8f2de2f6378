/*
 * Each fixed step sets the bike's x velocity from the shared StaticVariables.isSpeed flag: "t"
 * ramps toward topSpeed, "f" toward -topSpeed, anything else brakes toward zero at breakTorque;
 * Start publishes the transform in camFellowBody.
 */
using UnityEngine;

public class Bike_Script : MonoBehaviour {

	public float topSpeed = 6.0f;
	public float strength = 8.0f;
	private Rigidbody2D body;

	void Start () {
		body = GetComponent<Rigidbody2D> ();
		StaticVariables.camFellowBody = transform;
	}

	void FixedUpdate () {
		Vector2 velocity = body.velocity;
		if (StaticVariables.isSpeed == "t") {
			velocity.x = Mathf.MoveTowards (velocity.x, topSpeed, strength * Time.deltaTime);
		} else if (StaticVariables.isSpeed == "f") {
			velocity.x = Mathf.MoveTowards (velocity.x, -topSpeed, strength * Time.deltaTime);
		} else {
			velocity.x = Mathf.MoveTowards (velocity.x, 0, StaticVariables.breakTorque * Time.deltaTime);
		}
		body.velocity = velocity;
	}
}
