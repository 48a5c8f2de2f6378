/*
 * Sets the shared grounded flag when its trigger meets an object tagged road.
 */
using UnityEngine;

public class Front_Collider_Script : MonoBehaviour {

	void  OnTriggerEnter2D (Collider2D other) {

        if (other.tag == "road")
        {
            StaticVariables.grounded = true;
        }

	}

}
