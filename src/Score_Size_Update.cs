/*
 * Keeps five HUD Text labels sized to 2% of the screen width, recomputed every frame so the size
 * follows resolution changes. This object's AudioSource plays at Start unless the game is paused.
 * Setting StaticVariables.isBikeMove stops the sound and clears the flag.
 */
using UnityEngine;

using UnityEngine.UI;

public class Score_Size_Update : MonoBehaviour
{
	public Text levelText;

	public Text levelNo;

	public Text bonusNo;

	public Text timeText;

	public Text timeValue;

	private float screenWidth;

	private float propostionalValue = 0.025f;
	
	private void Start()
	{
		if (!StaticVariables.isPause)
		{
			this.GetComponent<AudioSource>().Play();
		}
		this.setFontSize();
	}
	
	private void Update()
	{
		if (StaticVariables.isBikeMove)
		{
			this.GetComponent<AudioSource>().Stop();
			StaticVariables.isBikeMove = false;
		}
		this.setFontSize();
	}

	public void setFontSize()
	{
		this.screenWidth = Screen.width;
		// Overrides the 0.025 initial value. For example, a 1920-pixel-wide screen gives (int)38.4
		// = 38.
		this.propostionalValue = 0.02f;
		this.levelText.fontSize = (int)(this.screenWidth * this.propostionalValue);
		this.timeText.fontSize = (int)(this.screenWidth * this.propostionalValue);
		this.timeValue.fontSize = (int)(this.screenWidth * this.propostionalValue);
		this.levelNo.fontSize = (int)(this.screenWidth * this.propostionalValue);
		this.bonusNo.fontSize = (int)(this.screenWidth * this.propostionalValue);
	}
}
