/*
 * Sets up a level as it loads, then runs its engine sound and pause key while it plays. Start
 * restores normal time and clears leftover objects tagged Partical. It then writes the level's
 * coin total and time limit into StaticVariables from tables keyed by levelNo, publishes camLimit
 * as the camera end point and picks up two AudioSource components. Each frame, Update follows
 * shared StaticVariables flags: the idle and pause flags start and stop audio1, the blast flag
 * stops it, and Escape freezes time and raises the pause flags.
 */
using System;
using UnityEngine;

using UnityEngine.UI;

public class Level_Script : MonoBehaviour
{
	/// <summary>
	/// Copied into StaticVariables.cameraEndPoint in Start.
	/// </summary>
	public float camLimit;

	public AudioSource[] sounds;

	private bool runOnce;

	private bool runOnce2;

	private AudioSource audio1;

	private AudioSource audio2;

	private GameObject[] particalObject;

	private GameObject[] pauseButtonObj;

	private void Start()
	{
		Time.timeScale = 1f;
		this.destroyParticales();
		this.calulateCoin();
		this.calculateTime();
		StaticVariables.cameraEndPoint = this.camLimit;
		Screen.orientation = ScreenOrientation.Landscape;
		// The object needs at least two AudioSource components, or indexing sounds[1] throws. The
		// shown Update uses only audio1.
		this.sounds = base.GetComponents<AudioSource>();
		this.audio1 = this.sounds[0];
		this.audio2 = this.sounds[1];
	}
	
	private void Update()
	{
		if (StaticVariables.isBikeIdol)
		{
			if (!StaticVariables.isPause)
			{
				// runOnce records that audio1 is playing, so Play is called once per idle stretch
				// instead of restarting every frame. Pausing or leaving idle clears it, so the
				// next idle stretch plays again.
				if (!this.runOnce)
				{
					this.audio1.Play();
					this.runOnce = true;
				}
			}
			else
			{
				this.audio1.Stop();
				this.runOnce = false;
			}
		}
		else if (this.runOnce)
		{
			this.audio1.Stop();
			this.runOnce = false;
		}
		// This check runs after the idle block, so a blast silences the sound even in a frame
		// where it was just started. runOnce stays set, so the sound does not restart until idle
		// or pause clears it.
		if (StaticVariables.isBikeBlast)
		{
			this.audio1.Stop();
		}
		// Consumes the shared destroy flag by resetting it.
		if (colliderBody_Script.isPlayerDestroy)
		{
			colliderBody_Script.isPlayerDestroy = false;
		}
		// Escape sets both pusDialog and isPause, and nothing in this file clears them.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			Time.timeScale = 0f;
			StaticVariables.pusDialog = true;
			StaticVariables.isPause = true;
		}
	}
	
	/// <summary>
	/// Sets totalCoin only for levels 1–15, and any other level keeps the previous value. For
	/// example, level 12 sets 48 and levels 5–9 set 14.
	/// </summary>
	private void calulateCoin()
	{
		if (StaticVariables.levelNo == 1)
		{
			StaticVariables.totalCoin = 13;
		}
		if (StaticVariables.levelNo == 2)
		{
			StaticVariables.totalCoin = 13;
		}
		if (StaticVariables.levelNo == 3)
		{
			StaticVariables.totalCoin = 13;
		}
		if (StaticVariables.levelNo == 4)
		{
			StaticVariables.totalCoin = 13;
		}
		if (StaticVariables.levelNo == 5)
		{
			StaticVariables.totalCoin = 14;
		}
		if (StaticVariables.levelNo == 6)
		{
			StaticVariables.totalCoin = 14;
		}
		if (StaticVariables.levelNo == 7)
		{
			StaticVariables.totalCoin = 14;
		}
		if (StaticVariables.levelNo == 8)
		{
			StaticVariables.totalCoin = 14;
		}
		if (StaticVariables.levelNo == 9)
		{
			StaticVariables.totalCoin = 14;
		}
		if (StaticVariables.levelNo == 10)
		{
			StaticVariables.totalCoin = 26;
		}
		if (StaticVariables.levelNo == 11)
		{
			StaticVariables.totalCoin = 26;
		}
		if (StaticVariables.levelNo == 12)
		{
			StaticVariables.totalCoin = 48;
		}
		if (StaticVariables.levelNo == 13)
		{
			StaticVariables.totalCoin = 27;
		}
		if (StaticVariables.levelNo == 14)
		{
			StaticVariables.totalCoin = 41;
		}
		if (StaticVariables.levelNo == 15)
		{
			StaticVariables.totalCoin = 48;
		}
	}

	/// <summary>
	/// Sets levelTime only for levels 1–15, and other levels keep the previous value. For example,
	/// level 5 gives 41 and levels 7–15 all give 45.
	/// </summary>
	private void calculateTime()
	{
		if (StaticVariables.levelNo == 1)
		{
			StaticVariables.levelTime = 17;
		}
		if (StaticVariables.levelNo == 2)
		{
			StaticVariables.levelTime = 16;
		}
		if (StaticVariables.levelNo == 3)
		{
			StaticVariables.levelTime = 24;
		}
		if (StaticVariables.levelNo == 4)
		{
			StaticVariables.levelTime = 26;
		}
		if (StaticVariables.levelNo == 5)
		{
			StaticVariables.levelTime = 41;
		}
		if (StaticVariables.levelNo == 6)
		{
			StaticVariables.levelTime = 42;
		}
		if (StaticVariables.levelNo == 7)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 8)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 9)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 10)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 11)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 12)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 13)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 14)
		{
			StaticVariables.levelTime = 45;
		}
		if (StaticVariables.levelNo == 15)
		{
			StaticVariables.levelTime = 45;
		}
	}

	/// <summary>
	/// Runs first in Start, so particle objects from an earlier scene do not carry into this level.
	/// </summary>
	private void destroyParticales()
	{
		this.particalObject = GameObject.FindGameObjectsWithTag("Partical");
		for (int i = 0; i < this.particalObject.Length; i++)
		{
			UnityEngine.Object.Destroy(this.particalObject[i]);
		}
	}

	private void destroyPauseButton()
	{
		this.pauseButtonObj = GameObject.FindGameObjectsWithTag("PauseButton");
		for (int i = 0; i < this.pauseButtonObj.Length; i++)
		{
			UnityEngine.Object.Destroy(this.pauseButtonObj[i]);
		}
	}
}
