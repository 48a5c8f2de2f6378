/*
 * On Start, places the main camera at the menu position and locks landscape orientation. Releasing
 * Escape reloads scene 0.
 */
using UnityEngine;

using UnityEngine.UI;

public class MainMenu_Script : MonoBehaviour
{
	public GameObject mainMenu;

	public GameObject bikeSelection;

	private bool runOnce;

	private int counter;
	
	private void Start()
	{
		this.runOnce = false;
		Camera.main.transform.position = new Vector3(-17.9f, -0.9892097f, -10f);
		Screen.orientation = ScreenOrientation.Landscape;
	}

	private void Update()
	{
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Application.LoadLevel(0);
		}
	}
}
