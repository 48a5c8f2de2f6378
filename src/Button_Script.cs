/*
 * Routes button presses to game actions. On Android, the iPhone player and the Windows editor,
 * Update sends the first touch or the left mouse button to applyLogic, which hit-tests this
 * object's GUITexture and picks an action by the string in check. Most actions work through shared
 * static flags in StaticVariables, which Game_Controller reads to show or hide the level-complete,
 * fail and pause panels, and through prefabs loaded from Resources. The public BtnScript methods
 * toggle panels, save the chosen bike, load scenes and request ads. Level changes follow one
 * order: bump levelNo, swap the camera background, reset level values, move the camera back, then
 * a two-second coroutine spawns the next level prefab.
 */
using UnityEngine;
using System.Collections;

public class Button_Script : MonoBehaviour
{

    /// <summary>
    /// Read once when the component is created; Update handles input only for Android, the iPhone
    /// player or the Windows editor, so other platforms get no input here.
    /// </summary>
    RuntimePlatform platform = Application.platform;
    AudioSource[] allAudioSources;
    private CameraMover cam;

    /// <summary>
    /// normalImage is shown when the pointer is off the button or released; pressImage is shown
    /// while a touch over it begins or moves, on touch platforms only.
    /// </summary>
    public Texture normalImage;
    public Texture pressImage;
    public GameObject levelComp;
    public GameObject pauseButton;
    /// <summary>
    /// Guards one-shot actions: it is set on the first hit of a press and cleared only by an up
    /// event inside the button, so repeated down events do not fire an action twice.
    /// </summary>
    private bool playOnce = false;
    public bool playOnce1 = false;
    public GameObject exitDialog;
    public GameObject aboutDialog;
    public GameObject mainDialog;
    public GameObject bikeSelection;
    /// <summary>
    /// Selects the action in applyLogic: race, setting, about, exit, main, pause, play, menu,
    /// pauseMenu, replay or con; any other value only drives the isSpeed flag.
    /// </summary>
    public string check;
    void Start()
    {
    }

    
    // Update is called once per frame
    void Update()
    {

        if (platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer)
        {
            if (Input.touchCount > 0)
            {

                // Only touch 0 is read; on Began the action fires before the pressed texture is
                // applied.
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    applyLogic(Input.GetTouch(0).position, "down");
                    checkHitImage(Input.GetTouch(0).position, pressImage);

                }

                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    checkHitImage(Input.GetTouch(0).position, pressImage);

                }

                if (Input.GetTouch(0).phase == TouchPhase.Ended)
                {
                    applyLogic(Input.GetTouch(0).position, "up");
                    // Releasing restores normalImage whether or not the finger ended over the
                    // button.
                    checkHitImage(Input.GetTouch(0).position, normalImage);
                }
            }
        }
        else if (platform == RuntimePlatform.WindowsEditor)
        {
            // The editor path calls applyLogic only and never swaps textures.
            if (Input.GetMouseButtonDown(0))
            {
                applyLogic(Input.mousePosition, "down");

            }

            if (Input.GetMouseButton(0))
            {
            }

            if (Input.GetMouseButtonUp(0))
            {
                applyLogic(Input.mousePosition, "up");

            }
        }
    }

    private void checkHitImage(Vector2 position, Texture image)
    {
        // Objects without a GUITexture ignore texture swaps.
        if (GetComponent<GUITexture>() == null)
        {
            return;
        }

        // A hit shows the given image and a miss reverts to normalImage, so dragging off the
        // button un-presses it visually.
        if (GetComponent<GUITexture>().HitTest(position))
        {
            GetComponent<GUITexture>().texture = image;

        }
        else
        {
            GetComponent<GUITexture>().texture = normalImage;
        }


    }

    private void applyLogic(Vector2 position, string state)
    {
        if (GetComponent<GUITexture>() == null)
        {
            return;
        }

        // Presses outside this object's screen rectangle do nothing; both down and up events reach
        // the checks below.
        if (GetComponent<GUITexture>().HitTest(position))
        {
            if (check == "race" && !playOnce)
            {
                playOnce = true;

                // isPause also gates every click sound in these files, so the sound is skipped
                // while paused.
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

            }
            if (check == "setting" && !playOnce)
            {
                playOnce = true;

                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

            }
            if (check == "about" && !playOnce)
            {
                playOnce = true;
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

            }
            if (check == "exit" && !playOnce)
            {
                playOnce = true;
                // isDialogShow stops a second exit dialog from being created until play or menu
                // clears it.
                if (!StaticVariables.isDialogShow)
                {
                    StaticVariables.isDialogShow = true;
                    Instantiate(Resources.Load("ExidDialog"));
                }
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }



            }
            if (check == "main" && !playOnce)
            {
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

                playOnce = true;
                // Resets level state and unpauses; the sound is played first, while the old pause
                // state still applies.
                StaticVariables.level1DefluatValue();
                StaticVariables.isPause = false;


            }
            


            // This check has no playOnce guard, so it runs on both the down and the up event of a
            // press; the sound is tested before isPause is set, so only the first of the two can
            // play it.
            if (check == "pause")
            {
                StaticVariables.pusDialog = true;
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }
                StaticVariables.isPause = true;
                // PauseScene stops scaled time and raises pusDialog, which Game_Controller turns
                // into the visible pause panel.
                PauseScene();
                AdManager.adScript.bannerView.Show();
                AdManager.showAdMobAd();

            }
            if (check == "play" && !playOnce)
            {
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

                playOnce = true;
                Time.timeScale = 1.0f;
                // Removes the assigned panel and clones the pause button prefab at its own pose;
                // the clone is kept in StaticVariables.pause so FrontTire_Script can destroy it
                // when the level is cleared.
                Destroy(levelComp);
                StaticVariables.isBackKeyDialog = false;
                StaticVariables.isDialogShow = false;
                StaticVariables.pause = Instantiate(pauseButton, pauseButton.transform.position, pauseButton.transform.rotation) as GameObject;

                // isPause is cleared only when the int under soundKey is 0, and PlayerPrefs
                // returns 0 for a missing key, so an unset key also clears it.
                if (getSound(StaticVariables.soundKey) == 0)
                {
                    StaticVariables.isPause = false;

                }

            }

            if (check == "menu" && !playOnce)
            {
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

                playOnce = true;
                StaticVariables.level1DefluatValue();
                StaticVariables.isBackKeyDialog = false;
                StaticVariables.isDialogShow = false;
                StaticVariables.level1DefluatValue();
                // Spawns a fresh main menu and keeps it in Game_Controller.destoryMenu, then
                // removes the running level and this button's parent.
                Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu")) as GameObject;
                Destroy(StaticVariables.levelObject);
                Destroy(transform.parent.gameObject);


                if (getSound(StaticVariables.soundKey) == 0)
                {
                    StaticVariables.isPause = false;

                }
                AdManager.showAdMobAd();



            }


            // Same as the menu branch, except that isAnimate is set to n.
            if (check == "pauseMenu" && !playOnce)
            {
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

                playOnce = true;
                StaticVariables.isAnimate = "n";
                StaticVariables.level1DefluatValue();
                StaticVariables.isBackKeyDialog = false;
                StaticVariables.isDialogShow = false;
                StaticVariables.level1DefluatValue();
                Game_Controller.destoryMenu = Instantiate(Resources.Load("MainMenu")) as GameObject;
                Destroy(StaticVariables.levelObject);
                Destroy(transform.parent.gameObject);


                if (getSound(StaticVariables.soundKey) == 0)
                {
                    StaticVariables.isPause = false;

                }
                AdManager.showAdMobAd();



            }

            // Acts only while StaticVariables.dialog is set.
            if (check == "replay" && StaticVariables.dialog != null && !playOnce)
            {
                playOnce = true;
                if (!StaticVariables.isPause)
                {
                    GetComponent<AudioSource>().Play();
                }

                StaticVariables.level1DefluatValue();
                // x = -17.8 is the same left bound CameraMover uses, so the camera stays there
                // until the bike passes it again.
                Camera.main.transform.position = new Vector3(-17.8f, Camera.main.transform.position.y, Camera.main.transform.position.z);
                // After two seconds destoryDialog spawns the prefab for the current levelNo.
                StartCoroutine(destoryDialog());
            }

            // The else below belongs to this test, so the down and up handling runs for every
            // check except con, and a con button never clears playOnce in this method.
            if (check == "con")
            {

                if (StaticVariables.dialog != null && !playOnce)
                {
                    playOnce = true;
                    // levelNo is advanced before setBackgroundImage and destoryDialog read it;
                    // advancing from 30 leads to the coming-soon prefab.
                    StaticVariables.levelNo++;
                    setBackgroundImage ();
                    if (!StaticVariables.isPause)
                    {
                        GetComponent<AudioSource>().Play();
                    }

                    StaticVariables.level1DefluatValue();

                    Camera.main.transform.position = new Vector3(-17.8f, Camera.main.transform.position.y, Camera.main.transform.position.z);
                    StartCoroutine(destoryDialog());

                }

            }
            else if (state == "down")
            {
                // A down on such a button sets isSpeed to t; the matching up sets it to s.
                StaticVariables.isSpeed = "t";

            }
            else
            {
                playOnce = false;
                StaticVariables.isSpeed = "s";


            }
        }

    }

    public void raceBtnScript()
    {
        Application.LoadLevel(1);
        GetComponent<AudioSource>().Play();
        AdManager.showAdMobAd();
    }

    public void bikeBtnScript()
    {
        GetComponent<AudioSource>().Play();
        mainDialog.SetActive(false);
        bikeSelection.SetActive(true);
        AdManager.showAdMobAd();
    }

    public void selectBtnScript()
    {
        GetComponent<AudioSource>().Play();
        // Saves Select_Bike_.currentIndex as an int under bikeKey, then swaps the bike panel back
        // to the main panel.
        saveBike(StaticVariables.bikeKey, Select_Bike_.currentIndex);
        mainDialog.SetActive(true);
        bikeSelection.SetActive(false);
        AdManager.showAdMobAd();
    }

    public void aboutBtnScript()
    {
        GetComponent<AudioSource>().Play();
        aboutDialog.SetActive(true);
        AdManager.showAdMobAd();
    }

    public void rateBtnScript()
    {
        GetComponent<AudioSource>().Play();
        // Opens a fixed external store page.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.lorlaria.Trial.Extreme.Free.Bike.Race");
        AdManager.showAdMobAd();
    }

    public void moreBtnScript()
    {
        GetComponent<AudioSource>().Play();
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Lorlaria");
        AdManager.showAdMobAd();
    }

    public void removeAboutBtnScript()
    {
        GetComponent<AudioSource>().Play();
        aboutDialog.SetActive(false);
    }

    public void exitBtnScript()
    {
        GetComponent<AudioSource>().Play();

        exitDialog.SetActive(true);

        AdManager.showAdMobAd();
    }

    public void yesBtnScript()
    {
        Application.Quit();
    }

    public void noBtnScript()
    {
        exitDialog.SetActive(false);
    }

	/// <summary>
	/// Returns to scene 0: it restores the time scale and clears the pause, complete and fail
	/// flags, so Game_Controller hides every panel, then loads the menu scene.
	/// </summary>
	public void menuBtnScript(){
		if (!StaticVariables.isPause)
        {
            GetComponent<AudioSource>().Play();
        }

        Time.timeScale = 1.0f;
        StaticVariables.isPause = false;
        StaticVariables.pusDialog = false;
        StaticVariables.isLevelComp = false;
        StaticVariables.isLevelFail = false;

        StaticVariables.level1DefluatValue();
        StaticVariables.isBackKeyDialog = false;
        StaticVariables.isDialogShow = false;
        StaticVariables.level1DefluatValue();
        Application.LoadLevel(0);


        if (getSound(StaticVariables.soundKey) == 0)
        {
            StaticVariables.isPause = false;

        }
        AdManager.adScript.bannerView.Show();
	}

	/// <summary>
	/// Button form of the con action without the StaticVariables.dialog check; it also clears the
	/// complete and fail flags and hides the banner.
	/// </summary>
	public void continueBtnScript(){
		StaticVariables.levelNo++;

        StaticVariables.isLevelComp = false;
        StaticVariables.isLevelFail = false;
        setBackgroundImage ();
        if (!StaticVariables.isPause)
        {
            GetComponent<AudioSource>().Play();
        }

        StaticVariables.level1DefluatValue();
        Camera.main.transform.position = new Vector3(-17.8f, Camera.main.transform.position.y, Camera.main.transform.position.z);
        StartCoroutine(destoryDialog());
        AdManager.adScript.bannerView.Hide();
	}

	/// <summary>
	/// Restarts the current level: time resumes, pause and result flags are cleared, the existing
	/// Level_Script object is removed, and the same levelNo is respawned after two seconds.
	/// </summary>
	public void replayBtnScript(){

		playOnce=true;
        Time.timeScale=1.0f;
        StaticVariables.isPause=false;
        StaticVariables.pusDialog=false;
        StaticVariables.isLevelComp = false;
        StaticVariables.isLevelFail = false;
        // isPause was just cleared, so the click sound here always plays.
        if (!StaticVariables.isPause)
        {
            GetComponent<AudioSource>().Play();
        }

        StaticVariables.level1DefluatValue();
        Camera.main.transform.position = new Vector3(-17.8f, Camera.main.transform.position.y, Camera.main.transform.position.z);
        Level_Script lvl = FindObjectOfType<Level_Script>();
        if (lvl != null)
        {
            Destroy(lvl.gameObject);
        }
        StartCoroutine(destoryDialog());
        AdManager.adScript.bannerView.Hide();
	}

	/// <summary>
	/// Undoes PauseScene: time runs again and pusDialog is cleared, so Game_Controller hides the
	/// pause panel.
	/// </summary>
	public void resumeBtnScript(){

		Time.timeScale=1.0f;
        StaticVariables.isPause=false;
        StaticVariables.pusDialog=false;
        AdManager.adScript.bannerView.Hide();
    }

    private int getSound(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    /// <summary>
    /// Camera.main needs at least two children: child 0 gets the Resources sprite named bg plus
    /// setBacground(), and child 1 is shown only from level 21 on.
    /// </summary>
    private void setBackgroundImage(){
		Camera.main.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("bg"+setBacground(),typeof(Sprite))as Sprite;

        if(StaticVariables.levelNo<21){
            Camera.main.transform.GetChild(1).gameObject.SetActive(false);
        }else{
            Camera.main.transform.GetChild(1).gameObject.SetActive(true);
        }
	}
	
	/// <summary>
	/// Maps levelNo to one of six backgrounds in bands of five: 1–5 gives 0, 6–10 gives 1, up to
	/// 26–30 giving 5, and anything above 30 falls back to 0; level 12, for example, gives bg2.
	/// </summary>
	private int setBacground(){
		if(StaticVariables.levelNo<=5){
			return 0;
			
		}else if(StaticVariables.levelNo<=10){
			
			return 1;
			
		}else if(StaticVariables.levelNo<=15){
			
			return 2;
			
		}else if(StaticVariables.levelNo<=20){
			
			return 3;
			
		}else if(StaticVariables.levelNo<=25){
			
			return 4;
			
		}else if(StaticVariables.levelNo<=30){
			
			return 5;
			
		}
		return 0;
	}

    IEnumerator startRace()
    {
        yield return new WaitForSeconds(2);
        Instantiate(Resources.Load("LevelSelection"));
        Destroy(Game_Controller.destoryMenu);

    }

    private void saveBike(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// A time scale of 0 freezes physics and scaled-time waits such as WaitForSeconds until a
    /// resume or menu action sets it back to 1.
    /// </summary>
    void PauseScene()
    {

            Time.timeScale = 0.0f;
            StaticVariables.pusDialog = true;

    }


    /// <summary>
    /// WaitForSeconds counts scaled time, so the two-second delay only runs out while
    /// Time.timeScale is above zero; the spawned object goes into StaticVariables.levelObject so
    /// menu actions can destroy it.
    /// </summary>
    IEnumerator destoryDialog()
    {
        yield return new WaitForSeconds(2); 
        // Levels above 30 get the coming-soon prefab; otherwise the name is Level plus the number,
        // for example Level7.
        if (StaticVariables.levelNo > 30)
        {
            StaticVariables.levelObject = Instantiate(Resources.Load("ComingSoon Dialog")) as GameObject;
        }
        else
        {
            StaticVariables.levelObject = Instantiate(Resources.Load("Level" + StaticVariables.levelNo)) as GameObject;
        }
        
    }

    IEnumerator about()
    {
        yield return new WaitForSeconds(2);
        Destroy(Game_Controller.destoryMenu);
        Instantiate(Resources.Load("About"));
    }


}
