/*
 * Turns a GUITexture into a button that opens level selection. The first touch on mobile, or the
 * left mouse button in the Windows editor, is hit-tested against the texture. A release over it
 * spawns the LevelSelection prefab and destroys the menu stored in Game_Controller.destoryMenu.
 */
using System;
using UnityEngine;

using UnityEngine.UI;

public class Race_Btn_Script : MonoBehaviour
{
	private RuntimePlatform platform = Application.platform;

	private void Start()
	{
	}

	private void Update()
	{
		if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					this.applyLogic(Input.GetTouch(0).position, "down");
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					this.applyLogic(Input.GetTouch(0).position, "up");
				}
			}
		}
		else if (this.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.applyLogic(Input.mousePosition, "down");
			}
			if (Input.GetMouseButtonUp(0))
			{
				this.applyLogic(Input.mousePosition, "up");
			}
		}
	}
	
	private void applyLogic(Vector2 position, string state)
	{
		if (this.GetComponent<GUITexture>().HitTest(position))
		{
			if (state == "down")
			{
			}
			else
			{
				this.startRace();
			}
		}
	}
	
	private void startRace()
	{
		// Does nothing while StaticVariables.isDialogShow is set, so a tap on an open dialog does
		// not also switch screens.
		if (!StaticVariables.isDialogShow)
		{
			 UnityEngine.Object.Instantiate(Resources.Load("LevelSelection"));
			 UnityEngine.Object.Destroy(Game_Controller.destoryMenu);
		}
	}
}
