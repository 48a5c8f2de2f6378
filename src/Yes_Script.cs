/*
 * Drives one button of the quit dialog. While the pointer is held over its GUITexture the button
 * takes the press scale, otherwise the normal scale. On release the type field picks the action:
 * "yes" quits the application, and any other type clears StaticVariables.isDialogShow and destroys
 * the dialog's parent object.
 */
using UnityEngine;

public class Yes_Script : MonoBehaviour {

	private bool playOnce;
	public Vector3 normal,press;
	public string type;
	RuntimePlatform platform = Application.platform;
	void Update () {
		
		if(platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer ){
			if(Input.touchCount > 0) {
				
				if( Input.GetTouch(0).phase == TouchPhase.Began) {
					// Clearing playOnce on each new press lets that press trigger one action when
					// it is released.
					playOnce = false;
					checkHitImage(Input.GetTouch(0).position,press);
				}
				
				if( Input.GetTouch(0).phase == TouchPhase.Moved) {
					checkHitImage(Input.GetTouch(0).position,press);
				}
				
				if( Input.GetTouch(0).phase == TouchPhase.Ended) { 
					checkHitImage(Input.GetTouch(0).position,normal);
					applyLogic(Input.GetTouch(0).position);
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				playOnce = false;
				checkHitImage(Input.mousePosition,press);
			}
			if(Input.GetMouseButton(0)){
				checkHitImage(Input.mousePosition,press);
			}
			if(Input.GetMouseButtonUp(0)){
				checkHitImage(Input.mousePosition,normal);
				applyLogic(Input.mousePosition);
			}
		
		}
		
	}
	
	void checkHitImage(Vector2 position,Vector3 size){
		// Moving off the button while held restores the normal scale, so the pressed look follows
		// the pointer.
		if(transform.GetComponent<GUITexture>().HitTest(position)){
			transform.localScale = size;
		}else{
			transform.localScale = normal;
		}
	}
	
	void addFunctionality(){
		if(type.Equals("yes")){
			Application.Quit();
		}else{
			StaticVariables.isDialogShow = false;
			
			Destroy(transform.parent.gameObject);
		}
		
	}
	
	void applyLogic(Vector2 position){
		// The first release sets playOnce, so a tap fires the action at most once even if release
		// is seen again.
		if(!playOnce){
			playOnce = true;
			if(transform.GetComponent<GUITexture>().HitTest(position)){
				if(!StaticVariables.isPause){
					GetComponent<AudioSource>().Play();
				}
				addFunctionality();
			}
		}
	}
	
}
