/*
 * Shows a modal dialog that stops game time when it starts and then waits for a release over its
 * GUITexture or for the Escape key. On Android and iOS it reads the first touch, and in the
 * Windows editor it reads the left mouse button. Either input is passed to applyLogic as "down" or
 * "up", and only "up" does anything. The public value string chooses where the dialog leads, and
 * the spawned screen is stored in Game_Controller.destoryMenu.
 */
using System;
using UnityEngine;

using UnityEngine.UI;

public class HelpDialog_Script : MonoBehaviour
{

	private bool runOnce;
	public string value;
	/// <summary>
	/// The platform is read once, when the object is created. Platforms other than Android, iPhone
	/// and the Windows editor get no pointer input here and can only use Escape.
	/// </summary>
	private RuntimePlatform platform = Application.platform;

	private void Start()
	{

		runOnce = false;
		// Freezes time-based updates until a release over the dialog sets timeScale back to 1.
		Time.timeScale = 0f;
		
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
		// runOnce stops a second Escape from spawning another screen before the dialog is gone.
		if (Input.GetKeyUp(KeyCode.Escape) && !this.runOnce)
		{
			this.runOnce = true;
			// A non-empty value returns to the main menu and an empty value returns to level
			// selection. Either prefab is stored in destoryMenu so that other scripts can later
			// destroy it.
			if (value != string.Empty)
			{
				Game_Controller.destoryMenu =  UnityEngine.Object.Instantiate(Resources.Load("MainMenu")) as GameObject;
				UnityEngine.Object.Destroy(base.gameObject);
			}
			else
			{
				UnityEngine.Object.Destroy(base.gameObject);
				Game_Controller.destoryMenu = UnityEngine.Object.Instantiate(Resources.Load("LevelSelection")) as GameObject;
			}
		}
	}
	
	private void setBackgroundImage()
	{
		// The main camera's first child holds the background sprite, loaded as "bg" plus the index
		// from setBacground. Its second child is shown only from level 21 on.
		Camera.main.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("bg" + this.setBacground(), typeof(Sprite)) as Sprite;
		if (StaticVariables.levelNo < 21)
		{
			Camera.main.transform.GetChild(1).gameObject.SetActive(false);
		}
		else
		{
			Camera.main.transform.GetChild(1).gameObject.SetActive(true);
		}
	}
	
	/// <summary>
	/// Maps levelNo to a background index in steps of five: 1–5 gives 0, 6–10 gives 1, up to 26–30
	/// gives 5. Levels above 30, and zero or below, give 0. For example, level 17 fails the ≤15
	/// test and passes ≤20, so it returns 3.
	/// </summary>
	private int setBacground()
	{
		if (StaticVariables.levelNo <= 5)
		{
			return 0;
		}
		if (StaticVariables.levelNo <= 10)
		{
			return 1;
		}
		if (StaticVariables.levelNo <= 15)
		{
			return 2;
		}
		if (StaticVariables.levelNo <= 20)
		{
			return 3;
		}
		if (StaticVariables.levelNo <= 25)
		{
			return 4;
		}
		if (StaticVariables.levelNo <= 30)
		{
			return 5;
		}
		return 0;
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
				// An empty value means the dialog was opened before a race. Releasing resumes
				// time, marks the help as read, sets the level background and removes the dialog.
				if (this.value == string.Empty)
				{
					Time.timeScale = 1f;
					StaticVariables.isHelpRead = true;
					this.setBackgroundImage();
					 UnityEngine.Object.Destroy(base.gameObject);
					StaticVariables.isSpeed = "s";
				}
				// Selection_Button_click sets isClicked whenever one of its buttons is hit, so a
				// tap on such a button skips the return to the main menu. The flag is cleared
				// after every release.
				if (!Selection_Button_click.isClicked)
				{
					StaticVariables.isAnimate = "n";
					Game_Controller.destoryMenu =  UnityEngine.Object.Instantiate(Resources.Load("MainMenu")) as GameObject;
					 UnityEngine.Object.Destroy(base.gameObject);
					AdManager.showAdMobAd();
				}
				Selection_Button_click.isClicked = false;
			}
		}
	}
}
