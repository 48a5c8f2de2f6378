/*
 * Moves a menu strip one page left or right per tap. The script sits on a button whose GameObject
 * name, "next" or "back", sets the direction. Releasing over the button's GUITexture while the
 * strip stands still changes the shared page index and starts scrolling. Each Update then slides
 * scrollObject 0.04 units until it passes that page's stop in forward or backward. Because index
 * and type are static, the next and back buttons share one page count and the name of the last
 * button released.
 */
using System;
using System.Collections;
using UnityEngine;

public class ScrollScript : MonoBehaviour {

	public GameObject scrollObject;
	/// <summary>
	/// Static, so both buttons step through the same pages; the Start of either instance resets it
	/// to 0.
	/// </summary>
	public static int index;
	private bool isScroll;
	float maxScroll = -0.06f;
	static bool inAnimationEnd = true;
	
	ArrayList forward = new ArrayList();
	ArrayList backward = new ArrayList();
	
	RuntimePlatform platform = Application.platform;
	public static string type = string.Empty;
	void Start () {
	
		index = 0;
		inAnimationEnd = true;
		type = this.gameObject.name;
		setPathInArray();
	}
	
	void Awake () {
	
	}
	
	public void setPathInArray(){
		
		// Forward stop x positions for page index 0 to 5, so next can advance index no further
		// than 5.
		forward.Add(3.03);
		forward.Add(2.05);
		forward.Add(1.045);
		forward.Add(0.02);
		forward.Add(-0.98);
		forward.Add(-1.9938205);
		
		backward.Add(3.03);
		backward.Add(2.01);
		backward.Add(1.0);
		backward.Add(0.0);
		backward.Add(-1.03);
		
	}
	
	void Update () {
	
		if (platform== RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer){
			if(Input.touchCount > 0) {
				
				if( Input.GetTouch(0).phase == TouchPhase.Began) { 
					applyLogic(Input.GetTouch(0).position,"down");
				}
				
				if( Input.GetTouch(0).phase == TouchPhase.Moved) {

				}
				
				if( Input.GetTouch(0).phase == TouchPhase.Ended) { 
					applyLogic(Input.GetTouch(0).position,"up");
				}
			}
		}else if(platform == RuntimePlatform.WindowsEditor){
			if(Input.GetMouseButtonDown(0)){
				applyLogic(Input.mousePosition,"down");
			}
			if(Input.GetMouseButton(0)){
			
			}
			if(Input.GetMouseButtonUp(0)){
				applyLogic(Input.mousePosition,"up");
			}
		
		}
		
		if(isScroll){
			scrollMenu();
		}
	}
	
	void applyLogic(Vector2 position,string state){
		
		// Only a release over this button's own GUITexture starts a scroll; presses are ignored.
		if(GetComponent<GUITexture>().HitTest(position)){
			if(!inAnimationEnd){
				
				return;
			}
			if(state == "up"  && inAnimationEnd){
				type = this.gameObject.name;
				setIndex(type);
				isScroll = true;
				inAnimationEnd = false;
			}
		}
	}
	void setIndex(string value){
		if(value.Equals("next")){
			
			// With six forward entries, pressing next at index 5 leaves the index unchanged, and
			// the strip then scrolls only if x is still at or past that stop.
			if((forward.Count-1) > index){
				index++;				
			}
		}
		if(value.Equals("back")){
			if(index>0){
				index--;			
			}
		}
	}
	
	void scrollMenu(){
		
		if(type.Equals("next")){
			Camera.main.transform.GetChild(1).gameObject.SetActive(true);
			// Example: at index 1 the strip moves left 0.04 per frame while x >= 2.05 and stops on
			// the first frame after x drops below 2.05.
			if(scrollObject.transform.position.x >= float.Parse(forward[index].ToString())){
				Vector3 v  = new Vector3(-0.04f,0,0);
				scrollObject.transform.Translate(v);
				
			}else{
				isScroll = false;
				inAnimationEnd = true;
			}
		}
		if(type.Equals("back")){
			Camera.main.transform.GetChild(1).gameObject.SetActive(false);
			// Back mirrors next: the strip moves right until x reaches backward[index], and camera
			// child 1 is hidden again.
			if(scrollObject.transform.position.x < float.Parse(backward[index].ToString())){
				Vector3 v  = new Vector3(0.04f,0,0);
				scrollObject.transform.Translate(v);

			}else{
				isScroll = false;
				inAnimationEnd = true;
			}
		}
		
	}
}
