/*
 * Keeps the level-complete, level-failed and pause panels in step with StaticVariables flags every
 * frame, and spawns the first level once help has been read.
 */
using UnityEngine;

public class Game_Controller : MonoBehaviour
{
    /// <summary>
    /// Holds the current main menu instance so other scripts can destroy it.
    /// </summary>
    public static GameObject destoryMenu;
    public GameObject levelComp;
    public GameObject levelFail;
    public GameObject pauseDialog;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

        // isHelpRead is one-shot: it is cleared before spawning, so the level prefab for levelNo
        // is created only once.
        if (StaticVariables.isHelpRead)
        {
            StaticVariables.isHelpRead = false;
            startLevel();
        }


        if (StaticVariables.isLevelComp)
        {
            levelComp.SetActive(true);
        }
        else
        {
            levelComp.SetActive(false);
        }

        if (StaticVariables.isLevelFail)
        {
            levelFail.SetActive(true);    

        }
        else
        {
            levelFail.SetActive(false);
        }

        if (StaticVariables.pusDialog)
        {
            pauseDialog.SetActive(true);
        }
        else
        {
            pauseDialog.SetActive(false);
        }



    }

    private void startLevel()
    {
        StaticVariables.levelObject = Instantiate(Resources.Load("Level" + StaticVariables.levelNo)) as GameObject;
    }

}
