/*
 * Makes a GUITexture behave as a pressable button. While the first touch or left mouse is held
 * over it, the object takes the press scale; otherwise it takes the normal scale. A press or
 * release over it plays its AudioSource unless the game is paused, and when linkType is "rate" it
 * also opens a store page. Any hit sets the static isClicked flag, which HelpDialog_Script reads
 * to tell a button tap from a tap on the dialog.
 */
using UnityEngine;

using UnityEngine.UI;

public class Selection_Button_click : MonoBehaviour
{
	public string linkType = string.Empty;

	public Vector3 normal;

	public Vector3 press;

	private bool playOnce;

	/// <summary>
	/// Shared by every button and cleared in Start. HelpDialog_Script resets it after each release
	/// it handles.
	/// </summary>
	public static bool isClicked = false;

	private RuntimePlatform platform = Application.platform;

	private void Start()
	{
		Selection_Button_click.isClicked = false;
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
					this.checkHitImage(Input.GetTouch(0).position, this.press);
				}
				// Re-checked while the pointer is held, so dragging off the button restores its
				// normal scale and dragging back on shows it pressed.
				if (Input.GetTouch(0).phase == TouchPhase.Moved)
				{
					this.checkHitImage(Input.GetTouch(0).position, this.press);
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					this.playOnce = false;
					this.applyLogic(Input.GetTouch(0).position, "up");
					this.checkHitImage(Input.GetTouch(0).position, this.normal);
				}
			}
		}
		else if (this.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.applyLogic(Input.mousePosition, "down");
				this.checkHitImage(Input.mousePosition, this.press);
			}
			if (Input.GetMouseButton(0))
			{
				this.checkHitImage(Input.mousePosition, this.press);
			}
			if (Input.GetMouseButtonUp(0))
			{
				this.playOnce = false;
				this.applyLogic(Input.mousePosition, "up");
				this.checkHitImage(Input.mousePosition, this.normal);
			}
		}
	}

	/// <summary>
	/// Scales the object to size when the position hits the texture and to normal otherwise.
	/// Release calls pass normal, so the button always ends at its normal scale.
	/// </summary>
	private void checkHitImage(Vector2 position, Vector3 size)
	{
		if (this.GetComponent<GUITexture>().HitTest(position))
		{
			// Set on any hit, including a release, and left set until another script clears it.
			Selection_Button_click.isClicked = true;
			base.transform.localScale = size;
		}
		else
		{
			base.transform.localScale = this.normal;
		}
	}

	private void setLink()
	{
		if (this.linkType == "rate")
		{
			Application.OpenURL("market://details?id=com.obdetro.dirtBikeRace/");
		}
	}
	
	private void applyLogic(Vector2 position, string state)
	{
		if (this.GetComponent<GUITexture>().HitTest(position))
		{
			// playOnce gates the sound and the link. Update clears it just before a release is
			// handled, and an "up" clears it again, so both a press and a release over the button
			// can trigger them.
			if (!this.playOnce)
			{
				this.playOnce = true;
				if (!StaticVariables.isPause)
				{
					this.GetComponent<AudioSource>().Play();
				}
				this.setLink();
			}
			if (state == "up")
			{
				this.playOnce = false;
			}
		}
	}
}
