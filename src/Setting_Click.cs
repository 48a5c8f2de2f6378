/*
 * Opens the bike selection screen when the player releases over this GUITexture, reading the first
 * touch on Android and iPhone or the left mouse button in the Windows editor; other platforms get
 * no input here.
 */
using UnityEngine;

public class Setting_Click : MonoBehaviour {

	private RuntimePlatform platform = Application.platform;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				if(Input.GetTouch(0).phase == TouchPhase.Began)
				{
					applyLogic(Input.GetTouch(0).position,"down");
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					applyLogic(Input.GetTouch(0).position,"up");
				}
			}
		}
		
		else if (platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetMouseButtonDown(0))
			{
				applyLogic(Input.mousePosition,"down");
			}
			
			if(Input.GetMouseButtonUp(0))
			{
				applyLogic(Input.mousePosition,"up");
			}
		}
	}

	void applyLogic(Vector2 position, string state)
	{
		if (GetComponent<GUITexture>().HitTest (position))
		{
			// Only the release acts, so a press alone changes nothing.
			if (state != "down") {
				bikeSelection();
			}
		}
	}

	void bikeSelection()
	{
		// Skipped while a dialog is shown; otherwise the menu held by Game_Controller is destroyed
		// and the BikeSelection prefab is loaded from Resources.
		if (StaticVariables.isDialogShow == false) {
			Destroy(Game_Controller.destoryMenu);
			Instantiate(Resources.Load("BikeSelection"));
		}
	}
}
