/*
 * Drives the speed flag from a hold button: pressing over this GUITexture sets
 * StaticVariables.isSpeed to "f" and releasing over it sets "s", while checkHitImage swaps between
 * the pressed and normal textures. Input comes from the first touch on Android and iPhone or the
 * left mouse button in the Windows editor.
 */
using UnityEngine;

public class StopClick : MonoBehaviour {
	public Texture normalImage;
	public Texture pressImage;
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
					checkHitImage(Input.GetTouch(0).position,pressImage);
				}

				// Dragging keeps the pressed texture while the finger stays over the button.
				if(Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					checkHitImage(Input.GetTouch(0).position,pressImage);
				}
				
				if(Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					applyLogic(Input.GetTouch(0).position,"up");
					checkHitImage(Input.GetTouch(0).position,normalImage);
				}
			}
		}

		else if (platform == RuntimePlatform.WindowsEditor)
		{
			if(Input.GetMouseButtonDown(0))
			{
				applyLogic(Input.mousePosition,"down");
				checkHitImage(Input.mousePosition,pressImage);
			}
			if(Input.GetMouseButton(0))
			{
				checkHitImage(Input.mousePosition,pressImage);
			}
			if(Input.GetMouseButtonUp(0))
			{
				applyLogic(Input.mousePosition,"up");
				checkHitImage(Input.mousePosition,normalImage);
			}
		}
	}

	/// <summary>
	/// Changes the texture only for a point over this GUITexture; applyLogic applies the same hit
	/// test before touching the speed flag.
	/// </summary>
	void checkHitImage(Vector2 position, Texture image)
	{
		if ( GetComponent<GUITexture>().HitTest(position))
		{
			GetComponent<GUITexture>().texture = image;
		}
	}

	void applyLogic(Vector2 position, string state)
	{
		if (GetComponent<GUITexture>().HitTest (position))
		{
			if (state == "down"){
				StaticVariables.isSpeed = "f";
			}
			else {
				StaticVariables.isSpeed = "s";
			}
		}
	}


}
