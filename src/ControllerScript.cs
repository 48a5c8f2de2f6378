/*
 * Turns touches or left-mouse presses on this GUITexture into drive commands shared through
 * StaticVariables. A press on the right half of the screen sets isSpeed to t and one on the left
 * half sets it to f. A release stops the sound, sets isSpeed to s and marks the bike idle. Only
 * touch 0 is read, and only on Android, the iPhone player and the Windows editor.
 */
using UnityEngine;

public class ControllerScript : MonoBehaviour
{
    RuntimePlatform platform = Application.platform;

    // Update is called once per frame
    void Update()
    {
        

        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {

                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    applyLogic(Input.GetTouch(0).position, "down");

                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    applyLogic(Input.GetTouch(0).position, "up");
                }
            }
        }
        else if (platform == RuntimePlatform.WindowsEditor)
        {
            if (Input.GetMouseButtonDown(0))
            {
                applyLogic(Input.mousePosition, "down");

            }

            if (Input.GetMouseButtonUp(0))
            {
                applyLogic(Input.mousePosition, "up");

            }
        }

    }

    private void applyLogic(Vector2 position,string state){

        // There is no null check here, so the object must carry a GUITexture.
        if (GetComponent<GUITexture>().HitTest(position))
        {

            if (state == "down")
            {
                int screenWidth = Screen.width;
                // isBikeMove is raised even after a blast; only the speed change is skipped.
                StaticVariables.isBikeMove=true;
                if (StaticVariables.isBikeBlast)
                {
                    return;
                }

                // The split uses integer half width: on a 1280-pixel screen, x 700 counts as right
                // (700 > 640) and x 640 counts as left.
                if (position.x > screenWidth / 2)
                {
                    if (!StaticVariables.isPause)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    StaticVariables.isSpeed = "t";
                }
				
                else
                {
                    if (!StaticVariables.isPause)
                    {
                        GetComponent<AudioSource>().Play();
                    }
                    StaticVariables.isSpeed = "f";

                }


            }
            else
            {
                GetComponent<AudioSource>().Stop();
                StaticVariables.isBikeIdol=true;
                StaticVariables.isSpeed = "s";

            }
        }
		
	}


}
