using UnityEngine;

public class colliderBody_Script : MonoBehaviour {

	public GameObject pauseButton;
	public GameObject hand;
	public GameObject thai;
	public GameObject foot;
	public GameObject head;
	public GameObject chest;
	public GameObject arm;
	public GameObject body_down;

	private bool isColliderDestroy;
	public static bool isPlayerDestroy = false;

	// Use this for initialization
	void Start () 
	{
		drawBody();
	}


	int getBike(string key){
		return PlayerPrefs.GetInt (key);
	}

	void drawBody()
	{
		int bikeNo = getBike (StaticVariables.bikeKey);
		head.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "1", typeof(Sprite)) as Sprite;
		chest.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "2", typeof(Sprite)) as Sprite;
		arm.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "3", typeof(Sprite)) as Sprite;
		hand.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "4", typeof(Sprite)) as Sprite;
		body_down.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "5", typeof(Sprite)) as Sprite;
		thai.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "6", typeof(Sprite)) as Sprite;
		foot.GetComponent<SpriteRenderer> ().sprite = Resources.Load (bikeNo + "7", typeof(Sprite)) as Sprite;
	}

	void disableCollider()
	{
		hand.GetComponent<Collider2D>().isTrigger = false;
		thai.GetComponent<Collider2D>().isTrigger = false;
		foot.GetComponent<Collider2D>().isTrigger = false;
		head.GetComponent<Collider2D>().isTrigger = false;
		chest.GetComponent<Collider2D>().isTrigger = false;
		body_down.GetComponent<Collider2D>().isTrigger = false;
		arm.GetComponent<Collider2D>().isTrigger = false;
				
		HingeJoint2D[] qwe = arm.GetComponents<HingeJoint2D>();
		if (qwe.Length > 1) {
			Destroy (qwe [1]);
		}
	}
	

	void destroyJoints()
	{
		Component[] hf = hand.GetComponents<HingeJoint2D> ();
		foreach(Component coin in hf)
			Destroy (coin as HingeJoint2D);

		Component[] tf = thai.GetComponents<HingeJoint2D> ();
		if (tf.Length > 1) {
			Destroy (tf [1] as HingeJoint2D);
		}

		Component[] ff = foot.GetComponents<HingeJoint2D> ();
		foreach(Component coin in ff)
			Destroy (coin as HingeJoint2D);

		disableCollider ();

	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.tag == "road") {
			StaticVariables.isBikeBlast = true ;
			isColliderDestroy = true ;
			Destroy (pauseButton);
			destroyJoints();
			if (StaticVariables.pause != null) {
				Destroy(StaticVariables.pause);
			}
			if (StaticVariables.isPause == false) {
				GetComponent<AudioSource>().Play();
			}
			isPlayerDestroy = true ;
		}
	}
}
