/*
 * Holds game state shared as static fields across scripts: the speed flag, the timer's minutes and
 * seconds, the coin count compared with totalCoin at level end, dialog and pause flags, and
 * PlayerPrefs key names; level1DefluatValue resets the per-level part before play.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour {


	/// <summary>
	/// "s" for normal speed and "f" while the speed button is held.
	/// </summary>
	public static string isSpeed = "s";
	public static float breakTorque = .5f;
	public static GameObject dialog;
	public static Transform camFellowBody ;
	public static int bounceCounter;
	public static int second;
	public static int min;
	public static bool isPause;
	public static bool grounded = true;
	/// <summary>
	/// PlayerPrefs key names, not stored values.
	/// </summary>
	public static string bikeKey = "bike" ;
	public static string soundKey = "sound" ;
	public static bool pusDialog;
	public static string isAnimate = "y";
	public static bool isBikeIdol;
	public static bool isBikeMove;
	public static int levelNo = 1;
	public static int totalCoin;
	public static int levelTime;
	public static bool isLevelClear;
	public static bool isBikeBlast;
	public static bool isLevelComp ;
	public static bool isLevelFail;
	public static GameObject pause ;
	public static GameObject levelObject ;
	public static bool isSoundPlay;
	public static bool isBackKeyDialog;
	public static bool isDialogShow;
	public static bool isHelpRead;
	public static float cameraEndPoint;
	public static GameObject currentCoin ;


	public static void level1DefluatValue()
	{
		isSpeed = "s";
		bounceCounter = 0;
		second = 0;
		isBikeMove = false;
		isBikeIdol = false;
		isPause = false  ;
		if (getSound(soundKey) == 0) {
			isPause = false;
		}

		currentCoin = null;
		breakTorque = .5f;
		isBackKeyDialog = false;
		isDialogShow = false;
		isLevelClear = false;
		isSoundPlay = false;
		pause  = null;
		isBikeBlast = false;
		min = 0;
		second = 0;
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 when the key has never been saved.
	/// </summary>
	static int getSound(string key)
	{
		return PlayerPrefs.GetInt(key);
	}
}
