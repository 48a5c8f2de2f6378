/*
 * Fills the game-over texts with the level number and a fixed score each time the panel is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class Game_Over_Script : MonoBehaviour {
	public Text levelText,timeValue;
	private float screenWidth;
	private float screenHeight;
	private float propostionalValue=0.03f;
	// Use this for initialization
	void OnEnable () {
		setFontSize();
		
		setValue();
	}

	public void setFontSize()
	{
		screenWidth=Screen.width;
		screenHeight=Screen.height;
		// Font size is 3% of screen width, so 1280 pixels gives 38.
		levelText.fontSize=(int)(screenWidth*propostionalValue);
		timeValue.fontSize=(int)(screenWidth*propostionalValue);
	}

	private void setValue(){
		timeValue.text="Score 0";
		levelText.text="Level "+StaticVariables.levelNo;
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
	}
}
