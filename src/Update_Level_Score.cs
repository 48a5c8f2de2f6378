/*
 * Fills the level complete panel when it is enabled: it shows the coin bonus, a time score and
 * their sum, sets one to three trophy textures, and records the next level and the cup count in
 * PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Update_Level_Score : MonoBehaviour {

	public Text levelText; 
	public Text timeValue; 
	public Text bonusValue;
	public Text totalValue;
	
	public Texture enableRewad;
	public Texture disableReward;
	public GUITexture trofi1;
	public GUITexture trofi2;
	public GUITexture trofi3;

	private float screenWidth;
	private float screenHeight;
	private float propostionalValue = .03f;
	// Use this for initialization
	void OnEnable () {
		screenWidth = Screen.width;
		screenHeight = Screen.height;
		setValue();
		saveLevel();
	}

	void saveLevel()
	{
		// Appends the next level to a comma list, so finishing level 3 adds ",4"; a level already
		// in the list is appended again.
		PlayerPrefs.SetString ("Level",PlayerPrefs.GetString ("Level") + "," + (StaticVariables.levelNo+1)) ;
	}

	void  setValue()
	{
		bonusValue.text = "" + StaticVariables.bounceCounter * 100;
		timeValue.text = "" + getScoreFromTime() ;
		totalValue.text = "" + ((StaticVariables.bounceCounter*100) + getScoreFromTime());
		levelText.text = "Level: " + StaticVariables.levelNo;
	}

	/// <summary>
	/// Besides returning the score it sets the trophies and saves the cup count.
	/// </summary>
	int getScoreFromTime()
	{
		int totalSecond = (StaticVariables.min * 60) + (StaticVariables.second);

		// Three cups need every coin within levelTime seconds; two need at most five coins missed;
		// otherwise one.
		if (StaticVariables.bounceCounter == StaticVariables.totalCoin && totalSecond <= StaticVariables.levelTime) {
			trofi1.texture = enableRewad;
			trofi2.texture = enableRewad;
			trofi3.texture = enableRewad;
			saveCup(3);
		}
		else if(StaticVariables.bounceCounter >= StaticVariables.totalCoin -5)
		{
			trofi1.texture = enableRewad;
			trofi2.texture = enableRewad;
			trofi3.texture = disableReward;
			saveCup(2);
		}
		else 
		{
			trofi1.texture = enableRewad;
			trofi2.texture = disableReward;
			trofi3.texture = disableReward;
			saveCup(1);
		}
		// Counts down from 1000 and stops at 0, e.g. 2 min 5 s = 125 s gives 875.
		int time = 1000 -  totalSecond;
		if (time > 0) {
			return time ;
		}
		return 0 ;
	}

	void saveCup(int value)
	{
		// The key is the level number as a string, e.g. "3".
		PlayerPrefs.SetInt (StaticVariables.levelNo + "", value);
	}

	void Update () {
	}
}
