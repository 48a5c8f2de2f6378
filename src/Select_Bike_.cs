/*
 * Runs the bike-selection carousel by sliding the main camera between five fixed x positions, one
 * per bike. Start reads the saved index from PlayerPrefs under StaticVariables.bikeKey, centres
 * the camera on that bike and sets its scale to 1.2. A horizontal swipe moves currentIndex by one,
 * saves it at once and raises the static front or back flag. Update then steps the camera 0.3
 * units per frame toward the target while growing that bike's scale. The index, flags and scale
 * values are static, so all instances share them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Select_Bike_ : MonoBehaviour
{
	private int index;

	public static int currentIndex;

	private float startPos;

	private float endPos;

	private float posIndex;

	public static bool front;

	public static bool back;

	public GameObject bike1;

	public GameObject bike2;

	public GameObject bike3;

	public GameObject bike4;

	public GameObject bike5;

	private GameObject currentBike;

	private GameObject nextBike;

	private int noOfBike = 5;

	public static float xScale0 = 1f;

	public static float yScale0 = 1f;

	/// <summary>
	/// World x positions of the five bikes. Index 0 is bike1.
	/// </summary>
	private float[] bikePositions = new float[5];

	private int scrollIndex = 20;

	private RuntimePlatform platform = Application.platform;
	/// <summary>
	/// The order of calls matters: the position table must be filled before the camera reads it,
	/// and currentIndex must be loaded before resizeBike reads it.
	/// </summary>
	private void Start()
	{
		this.addPointsInArray();
		this.getBikes();
		this.showSelectedBike();
		this.resizeBike();
		this.disableSnow();
		Camera.main.transform.position = new Vector3(this.bikePositions[Select_Bike_.currentIndex], Camera.main.transform.position.y, Camera.main.transform.position.z);
	}
	
	private void showSelectedBike()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so a first run selects bike1. Saving the
		// index back makes sure the key exists.
		Select_Bike_.currentIndex = this.getBike(StaticVariables.bikeKey);
		Camera.main.transform.position = new Vector2(this.bikePositions[Select_Bike_.currentIndex], Camera.main.transform.position.y);
		this.saveBike(StaticVariables.bikeKey, Select_Bike_.currentIndex);
	}
	
	private void disableSnow()
	{
		for (int i = 0; i < Camera.main.transform.GetChild(1).childCount; i++)
		{
			if (i % 2 == 0)
			{
				Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = (Resources.Load(string.Empty, typeof(Sprite)) as Sprite);
			}
			else
			{
				Camera.main.transform.GetChild(1).GetChild(i).gameObject.GetComponent<SpriteRenderer>().sprite = (Resources.Load(string.Empty, typeof(Sprite)) as Sprite);
			}
		}
	}

	private void Update()
	{
		if (this.platform == RuntimePlatform.Android || this.platform == RuntimePlatform.IPhonePlayer)
		{
			if (Input.touchCount > 0)
			{
				if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
					this.startPos = Input.GetTouch(0).position.x;
				}
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					this.endPos = Input.GetTouch(0).position.x;
					this.swipe();
				}
			}
		}
		else if (this.platform == RuntimePlatform.WindowsEditor)
		{
			if (Input.GetMouseButtonDown(0))
			{
				this.startPos = Input.mousePosition.x;
			}
			if (Input.GetMouseButtonUp(0))
			{
				this.endPos = Input.mousePosition.x;
				this.swipe();
			}
		}
		if (Select_Bike_.front)
		{
			// The camera moves right until its x passes the target, so it can stop up to 0.3
			// beyond it. The target bike grows by 0.01 each frame while the camera moves.
			if (Camera.main.transform.position.x <= this.bikePositions[Select_Bike_.currentIndex])
			{
				this.getBike(Select_Bike_.currentIndex);
				this.setBikeScale(0.01f);
				Camera.main.transform.position = new Vector2(Camera.main.transform.position.x + 0.3f, Camera.main.transform.position.y);
			}
		}
		if (Select_Bike_.back)
		{
			if (Camera.main.transform.position.x >= this.bikePositions[Select_Bike_.currentIndex])
			{
				this.getBike(Select_Bike_.currentIndex);
				this.setBikeScale(0.01f);
				Camera.main.transform.position = new Vector2(Camera.main.transform.position.x - 0.3f, Camera.main.transform.position.y);
			}
		}
	}
	
	/// <summary>
	/// A leftward drag (end less than start) advances to the next bike and a rightward drag goes
	/// back. A tap with no horizontal movement changes nothing.
	/// </summary>
	private void swipe()
	{
		if (this.endPos < this.startPos)
		{
			this.moveRight();
		}
		else if (this.endPos > this.startPos)
		{
			this.moveLeft();
		}
	}

	/// <summary>
	/// The scale values are static and only grow here. Once xScale0 passes 1.2, no further scale is
	/// applied; from 1.0 that takes 20 calls.
	/// </summary>
	private void setBikeScale(float value)
	{
		Select_Bike_.xScale0 += value;
		Select_Bike_.yScale0 += value;
		if (Select_Bike_.xScale0 <= 1.2f)
		{
			this.nextBike.transform.localScale = new Vector3(Select_Bike_.xScale0, Select_Bike_.yScale0, 1f);
		}
	}

	/// <summary>
	/// Sets nextBike, the object setBikeScale resizes. A negative index leaves nextBike unchanged.
	/// </summary>
	private void getBike(int index)
	{
		if (index >= 0)
		{
			this.nextBike = this.getObject(index);
		}
	}

	/// <summary>
	/// A saved index outside 0–4 leaves selectedBike null, and the scale assignment then throws.
	/// </summary>
	private void resizeBike()
	{
		GameObject selectedBike = null;
		if (Select_Bike_.currentIndex == 0)
		{
			selectedBike = this.bike1;
		}
		if (Select_Bike_.currentIndex == 1)
		{
			selectedBike = this.bike2;
		}
		if (Select_Bike_.currentIndex == 2)
		{
			selectedBike = this.bike3;
		}
		if (Select_Bike_.currentIndex == 3)
		{
			selectedBike = this.bike4;
		}
		if (Select_Bike_.currentIndex == 4)
		{
			selectedBike = this.bike5;
		}
		selectedBike.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
	}
	
	private GameObject getObject(int index)
	{
		GameObject result = null;
		if (index == 0)
		{
			result = this.bike1;
		}
		if (index == 1)
		{
			result = this.bike2;
		}
		if (index == 2)
		{
			result = this.bike3;
		}
		if (index == 3)
		{
			result = this.bike4;
		}
		if (index == 4)
		{
			result = this.bike5;
		}
		return result;
	}
	
	/// <summary>
	/// The bounds of 0 and 4 keep the index inside the five positions. Each step is saved at once,
	/// so the choice persists even if the camera has not arrived yet.
	/// </summary>
	private void moveLeft()
	{
		if (Select_Bike_.currentIndex > 0)
		{
			Select_Bike_.back = true;
			Select_Bike_.front = false;
			Select_Bike_.currentIndex--;
			this.saveBike(StaticVariables.bikeKey, Select_Bike_.currentIndex);
		}
	}

	private void moveRight()
	{
		if (Select_Bike_.currentIndex < 4)
		{
			Select_Bike_.front = true;
			Select_Bike_.back = false;
			Select_Bike_.currentIndex++;
			this.saveBike(StaticVariables.bikeKey, Select_Bike_.currentIndex);
		}
	}

	/// <summary>
	/// Only logs each child to the console.
	/// </summary>
	private void getBikes()
	{
		int childCount = base.transform.childCount;
		for (int i = 0; i < childCount; i++)
		{
			print("For loop: " + base.transform.GetChild(i));
		}
	}
	
	private void saveBike(string key, int value)
	{
		PlayerPrefs.SetInt(key, value);
	}

	private int getBike(string key)
	{
		return PlayerPrefs.GetInt(key);
	}

	private void addPointsInArray()
	{
		this.bikePositions[0] = -17.9f;
		this.bikePositions[1] = -10.4f;
		this.bikePositions[2] = -2.43f;
		this.bikePositions[3] = 5.54f;
		this.bikePositions[4] = 14.25f;
	}
}
