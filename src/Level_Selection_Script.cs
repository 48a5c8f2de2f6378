/*
 * Drives one level tile on the level-selection screen. At Start it reads a comma-separated list of
 * unlocked level numbers from PlayerPrefs under "Level", seeding "1" when the list is empty. It
 * compares that list with the number in the tile's GUIText child, blanks the number and shows the
 * lock child for levels not in the list, and sets the trophy children from a stored star count. A
 * release over the tile's GUITexture copies the number into StaticVariables.levelNo and, if the
 * tile is unlocked, opens the help dialog.
 */
using System;
using System.Collections;
using UnityEngine;

using UnityEngine.UI;

public class Level_Selection_Script : MonoBehaviour
{
	public Texture normalImage;

	public Texture lockImage;

	public Texture enableTropy;

	public Texture disableTropy;

	public GameObject levelComp;

	/// <summary>
	/// Set while the number child is scanned in getOpenlevel, then read when the lock child is
	/// reached and when the tile is tapped.
	/// </summary>
	private bool isLocked;

	private ArrayList list;

	private RuntimePlatform platform = Application.platform;

	private string level = string.Empty;

	private string Key = "Level";

	/// <summary>
	/// Counts trophy children in transform order inside setCup. It is reset before each pass.
	/// </summary>
	private int index = 1;
	
	private void Start()
	{
		this.getOpenlevel();
	}
	
	private void Update()
	{
		if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					this.applyLogic(Input.GetTouch(0).position, "down");
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					this.applyLogic(Input.GetTouch(0).position, "up");
				}
			}
		}
		else if (this.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.applyLogic(Input.mousePosition, "down");
			}
			if (Input.GetMouseButtonUp(0))
			{
				this.applyLogic(Input.mousePosition, "up");
			}
		}
	}
	
	private void saveLevel(string key, string value)
	{
		PlayerPrefs.SetString(key, value);
	}

	private string getLevel(string key)
	{
		return PlayerPrefs.GetString(key);
	}

	/// <summary>
	/// Reads the star count stored under the level number as key, for example "7". A count of 3
	/// enables every trophy, 2 enables the first two and disables the third, and 1 enables only the
	/// first. A count of 0, or any value outside 1–3, leaves the textures as they are.
	/// </summary>
	private void setCup(int currentLevel)
	{
		if (PlayerPrefs.GetInt(currentLevel + string.Empty) != 0)
		{
			if (PlayerPrefs.GetInt(currentLevel + string.Empty) == 3)
			{
				foreach (Transform child in base.transform)
				{
					if (child.transform.gameObject.name == "trophy")
					{
						child.transform.gameObject.GetComponent<GUITexture>().texture = this.enableTropy;
					}
				}
			}
			if (PlayerPrefs.GetInt(currentLevel + string.Empty) == 2)
			{
				this.index = 1;
				foreach (Transform child in base.transform)
				{
					if (child.transform.gameObject.name == "trophy")
					{
						if (this.index == 1)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.enableTropy;
						}
						if (this.index == 2)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.enableTropy;
						}
						if (this.index == 3)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.disableTropy;
						}
						this.index++;
					}
				}
			}
			if (PlayerPrefs.GetInt(currentLevel + string.Empty) == 1)
			{
				this.index = 1;
				foreach (Transform child in base.transform)
				{
					if (child.transform.gameObject.name == "trophy")
					{
						if (this.index == 1)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.enableTropy;
						}
						if (this.index == 2)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.disableTropy;
						}
						if (this.index == 3)
						{
							child.transform.gameObject.GetComponent<GUITexture>().texture = this.disableTropy;
						}
						this.index++;
					}
				}
			}
		}
	}
	
	private void getOpenlevel()
	{
		string savedLevels = this.getLevel(this.Key);
		if (savedLevels.Equals(string.Empty))
		{
			this.level = "1";
			this.saveLevel(this.Key, "1");
			savedLevels = this.level;
		}
		// For example, "1,2,3" becomes the list {"1","2","3"}. Matching is done on strings, so a
		// tile's text must equal an entry exactly.
		string[] levels = savedLevels.Split(',');
		this.list = new ArrayList();
		GameObject numberObject = null;
		GameObject lockObject = null;
		for (int i = 0; i < levels.Length; i++)
		{
			this.list.Add(levels[i]);
		}
		// The lock child must come after the number child in the hierarchy, because isLocked is
		// set while the number child is processed.
		foreach (Transform child in base.transform)
		{
			if (child.transform.gameObject.name != "lock" && child.transform.gameObject.name != "trophy")
			{
				numberObject = child.transform.gameObject;
				// The number child's text must be numeric at Start, or int.Parse throws.
				this.setCup(int.Parse(numberObject.GetComponent<GUIText>().text));
				if (this.list.Contains(numberObject.GetComponent<GUIText>().text))
				{
					this.isLocked = false;
					this.GetComponent<GUITexture>().texture = this.normalImage;
				}
				else
				{
					// Blanking the text is how applyLogic later recognises a locked tile. It skips
					// empty texts, so levelNo is left unchanged.
					numberObject.GetComponent<GUIText>().text = string.Empty;
					this.isLocked = true;
					this.GetComponent<GUITexture>().texture = this.normalImage;
				}
			}
			if (child.transform.gameObject.name == "lock")
			{
				lockObject = child.transform.gameObject;
				if (this.isLocked)
				{
					lockObject.SetActive(true);
				}
				else
				{
					lockObject.SetActive(false);
				}
			}
		}
	}
	
	private void applyLogic(Vector2 position, string state)
	{
		if (this.GetComponent<GUITexture>().HitTest(position))
		{
			if (state == "down")
			{
			}
			else
			{
				foreach (Transform child in base.transform)
				{
					if (child.transform.gameObject.name != "lock" && child.transform.gameObject.name != "trophy" && !child.gameObject.GetComponent<GUIText>().text.Equals(string.Empty))
					{
						// If several number children have text, the last one in transform order
						// wins.
						StaticVariables.levelNo = int.Parse(child.gameObject.GetComponent<GUIText>().text);
					}
				}
				if (!this.isLocked)
				{
					this.startRace();
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns the help dialog and destroys the selection screen root held in levelComp. It then
	/// hides the banner ad and shows a full-screen ad.
	/// </summary>
	private void startRace()
	{
		 UnityEngine.Object.Instantiate(Resources.Load("Helpdialog"));
		 UnityEngine.Object.Destroy(this.levelComp);
		AdManager.adScript.bannerView.Hide();
		AdManager.showAdMobAd();
	}
}
