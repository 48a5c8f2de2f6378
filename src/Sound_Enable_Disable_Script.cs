/*
 * Toggles game sound from a GUITexture button and keeps the choice in PlayerPrefs. Start reads the
 * saved value to set the icon, soundCheck and the shared StaticVariables.isPause flag. Each
 * release over the button flips all three and saves the new value. Other scripts check isPause
 * before playing click sounds.
 */
using UnityEngine;

public class Sound_Enable_Disable_Script : MonoBehaviour {

	public Texture soundOn;
	public Texture soundOff;
	RuntimePlatform platform = Application.platform;
	private bool soundCheck = true;
	
	void Start () {
		setSound();
	}
	
	void Update () {
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer ){
			if(Input.touchCount > 0) {
				
				if( Input.GetTouch(0).phase == TouchPhase.Began) { 
					applyLogic(Input.GetTouch(0).position,"down");
				}
				
				if( Input.GetTouch(0).phase == TouchPhase.Ended) { 
					applyLogic(Input.GetTouch(0).position,"up");
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition,"down");
			}
			if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition,"up");
			}
		
		}
	}
	
	void applyLogic(Vector2 position,string state){
		
		if(GetComponent<GUITexture>().HitTest(position))
		{
			
			// Presses are ignored, so the toggle runs once per tap, on release.
			if (state == "down"){
				return;
			}else{
				// The click plays before sound() flips the state. Unmuting is therefore silent,
				// and muting still clicks once.
				if(!StaticVariables.isPause){
					GetComponent<AudioSource>().Play();
				}
				sound();
			}
		}
	}
	
	
	void saveSound(string key,int value){
		
		PlayerPrefs.SetInt(key,value);
	}
	
	int getSound(string key){
		return PlayerPrefs.GetInt(key);
	}
	
	void setSound(){
		
		// A stored 1 means muted. A missing key reads as 0, so sound starts on until the player
		// first mutes it.
		if(getSound(StaticVariables.soundKey) == 1){
			StaticVariables.isPause = true;
			soundCheck = false;
			GetComponent<GUITexture>().texture = soundOff;
		}else{
			StaticVariables.isPause = false;
			soundCheck = true;
			GetComponent<GUITexture>().texture = soundOn;
		}
		
	}
	
	void sound(){
		
		// soundCheck true means sound is currently on, so this branch mutes and saves 1.
		if(soundCheck){
			StaticVariables.isPause = true; 
			soundCheck = false;
			GetComponent<GUITexture>().texture = soundOff;
			saveSound(StaticVariables.soundKey,1);
		}else{
			StaticVariables.isPause = false;
			soundCheck = true;
			GetComponent<GUITexture>().texture = soundOn;
			saveSound(StaticVariables.soundKey,0);

		}
	}
	
	int getBike(string key){
	    return PlayerPrefs.GetInt(key);
    }
}
