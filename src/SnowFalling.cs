/*
 * Loops four snow layers down the screen. Each frame lowers every layer by a fixed step, and a
 * layer at y = -11 or below jumps back up to y = localpos1.
 */
using UnityEngine;

public class SnowFalling : MonoBehaviour {
	public GameObject snow1,snow2,snow3,snow4;
	/// <summary>
	/// snow1 falls at 0.02 per frame; snow2, snow3 and snow4 share the faster 0.05.
	/// </summary>
	private float snow1MovingSpeed = 0.02f,snow2MovingSpeed=0.05f;
	private float localpos1 = 14.05229f,locpos2 = 13.70907f;

	void Update () {
			
			// Example: a layer starting at 14.05229 and falling 0.05 per frame passes below -11
			// after 502 steps, and is reset on the following frame.
			if(snow1.transform.position.y > -11.0f){
				snow1.transform.position = new Vector3(snow1.transform.position.x,snow1.transform.position.y - snow1MovingSpeed,snow1.transform.position.z);
			}else{
				snow1.transform.position = new Vector3(snow1.transform.position.x,localpos1,snow1.transform.position.z);
			}
			
			if(snow3.transform.position.y > -11.0f){
				snow3.transform.position = new Vector3(snow3.transform.position.x,snow3.transform.position.y - snow2MovingSpeed,snow3.transform.position.z);
			}else{
				snow3.transform.position = new Vector3(snow3.transform.position.x,localpos1,snow3.transform.position.z);
			}
			
			if(snow2.transform.position.y > -11.0f){
				snow2.transform.position = new Vector3(snow2.transform.position.x,snow2.transform.position.y - snow2MovingSpeed,snow2.transform.position.z);
			}else{
				snow2.transform.position = new Vector3(snow2.transform.position.x,localpos1,snow2.transform.position.z);
			}
			
			if(snow4.transform.position.y > -11.0f){
				snow4.transform.position = new Vector3(snow4.transform.position.x,snow4.transform.position.y - snow2MovingSpeed,snow4.transform.position.z);
			}else{
				snow4.transform.position = new Vector3(snow4.transform.position.x,localpos1,snow4.transform.position.z);
			}
	}
}
