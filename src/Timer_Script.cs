/*
 * Shows the level number and a running minutes:seconds:hundredths clock, kept in
 * StaticVariables.min and second so other scripts can read the elapsed time.
 */
using UnityEngine;
using UnityEngine.UI;
public class Timer_Script : MonoBehaviour {
	private string time = "00:00:00";
	private int miliSecond;
	public Text timeText;
	public Text levelText;
	// Use this for initialization
	void Start () {
		levelText.text = "" + StaticVariables.levelNo;
		InvokeRepeating ("updateTime", 1.0f, .01f);
	}
	
	// Update is called once per frame
	void Update () {
		timeText.text = time;
	}

	void updateTime()
	{
		// Runs every 0.01 s after a 1 s delay; 100 ticks add a second, and 60 seconds add a minute
		// and reset seconds to 0.
		miliSecond++;
		if (miliSecond % 100 == 0) {
			StaticVariables.second++;
			miliSecond = 0 ;
			if(StaticVariables.second % 60 == 00)
			{
				StaticVariables.min ++; 
				StaticVariables.second = 0;
			}
		}

		time = setTimeFormate (StaticVariables.min) +":"+ setTimeFormate(StaticVariables.second) 
			+":"  +setTimeFormate(miliSecond) +"  " ;
	}

	string setTimeFormate(int time)
	{
		// 7 becomes "07", while 12 stays "12".
		if (time <= 9) {
			return "0" + time;
		}
		return "" +time;
	}
}
