/*
 * Sets the assigned GUIText's font size to 9% of the screen width once, at Start. For example, a
 * 1280-pixel-wide screen gives (int)115.2 = 115.
 */
using UnityEngine;

using UnityEngine.UI;

public class Level_Selection_Text : MonoBehaviour
{
	private float propostionalValue;

	private float screenWidth;

	public GUIText text;

	private void Start()
	{
		this.screenWidth = Screen.width;
		this.propostionalValue = 0.09f;
		this.text.fontSize = (int)(this.screenWidth * this.propostionalValue);
	}
}
