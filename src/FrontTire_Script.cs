/*
 * Watches the bike's front tire for the end of a level. Passing levelDistance clears the level,
 * and a blast reported in StaticVariables fails it. Both paths destroy the level object after two
 * seconds and offer a Unity ad. It also plays the coin sound requested by Coin_Script.
 */
using UnityEngine;
using System.Collections;

public class FrontTire_Script : MonoBehaviour {
	public float levelDistance;
	public GameObject level;
	public GameObject levelComp;
	public GameObject levelFailed;
	public AudioSource[] sounds;
	private AudioSource audio1,audio2;
    public GameObject playerObj;
    public GameObject displayScore;
    private bool runOnce = true, runOnce1 = true;

	private string Key = "Level";

    private UnityAdScript uAd;
	// Use this for initialization
	void Start () {
		// Needs at least two AudioSources: the first is the coin sound and the second the
		// level-clear sound.
		sounds=GetComponents<AudioSource>();
		audio1=sounds[0];
		audio2=sounds[1];

        uAd = FindObjectOfType<UnityAdScript>();

	}

	void Update(){
        // runOnce stays true after a blast, so breakTorque is set again every frame but the clear
        // path never runs.
        if (transform.position.x > levelDistance && runOnce) {
			StaticVariables.breakTorque=25.0f;

            if (!StaticVariables.isBikeBlast)
            {
                runOnce = false;
			    StaticVariables.isSpeed="s";
                
			
				if (StaticVariables.pause != null) {
					Destroy(StaticVariables.pause);
				}
            StaticVariables.isLevelClear = true;

            if (!StaticVariables.isPause)
            {
                audio2.Play();
            }

            Invoke("chairUpWait", 2.0f);
            }
        }

        if (StaticVariables.isBikeBlast && runOnce1)
        {
            StartCoroutine(destoryLevel());
            runOnce1 = false;
        }
		
		if(StaticVariables.isSoundPlay){
			StaticVariables.isSoundPlay=false;
			audio1.volume=1.0f;
            if (!StaticVariables.isPause)
            {
                audio1.Play();
            }

		}
		
    }

    private int getBike(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

	private void saveLevel(string key , string value){
		PlayerPrefs.SetString(key,value);
	}
	
	private string getLevel(string key){
		return PlayerPrefs.GetString(key);
	}

	/// <summary>
	/// Appends levelNo+1 to the comma-separated unlock list unless it is already there: with 1,2,3
	/// stored and levelNo 3, the saved value becomes 1,2,3,4.
	/// </summary>
	private void saveLevelValue(){
		string values = getLevel (Key);
		string[] vals=values.Split(',');
        ArrayList arrlist = new ArrayList();

			for(int i=0;i<vals.Length;i++){
			arrlist.Add(vals[i]);
			

			}
		if(!arrlist.Contains(string.Empty+(StaticVariables.levelNo+1))){

			values = values + "," + (StaticVariables.levelNo+1);
			saveLevel (Key, values);
		}
	}

	public void chairUpWait(){
		saveLevelValue ();
        // isLevelComp makes Game_Controller show the completion panel.
        StaticVariables.isLevelComp = true;
        Destroy(level);
        if (uAd != null)
        {
            uAd.showUnityAd();
        }
	}

    IEnumerator destoryLevel()
    {

        yield return new WaitForSeconds(2);
        Destroy(level);
        StaticVariables.isLevelFail = true;
        if (uAd != null)
        {
            uAd.showUnityAd();
        }


    }



}
