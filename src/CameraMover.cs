/*
 * Makes the camera track StaticVariables.camFellowBody in FixedUpdate, within x limits, and hides
 * the banner ad when it starts.
 */
using UnityEngine;

public class CameraMover : MonoBehaviour {

    private float startY=0;
	// Use this for initialization
	void Start () {
        startY = transform.position.y;
             AdManager.adScript.bannerView.Hide();
    }
	
	void FixedUpdate () {

        if (StaticVariables.camFellowBody == null)
        {
            return;
        }

        // Tracking runs only while the body's x lies between -17.8 and cameraEndPoint, and
        // otherwise the camera holds; y follows the body only above the starting height and
        // otherwise snaps to a fixed low value.
        if (StaticVariables.camFellowBody.position.x < StaticVariables.cameraEndPoint)
        {
            if (StaticVariables.camFellowBody.position.x > -17.8f)
            {
                float tempYPos = 0;
                if (StaticVariables.camFellowBody.position.y > startY)
                {
                    tempYPos = StaticVariables.camFellowBody.position.y;
                }
                else
                {
                    tempYPos = -0.9892097f;
                }

                transform.position = new Vector3(StaticVariables.camFellowBody.position.x, tempYPos, transform.position.z);



            }
        }
	}
}
