/*
 * Builds the rider from sprites chosen by the saved bike number and breaks it apart when its
 * trigger meets a collider tagged road. On that hit it marks the bike as blasted, removes the
 * pause button and any pause object, frees limbs by destroying hinge joints, turns the parts'
 * triggers into solid colliders and plays the crash sound unless the game is paused.
 */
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

	/// <summary>
	/// Each part loads a sprite named bike number plus part index, e.g. bike 2 gives "21" for the
	/// head through "27" for the foot; an unsaved bike key reads as 0.
	/// </summary>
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
				
		// Only the second hinge on the arm is removed, leaving the first attached.
		HingeJoint2D[] armJoints = arm.GetComponents<HingeJoint2D>();
		if (armJoints.Length > 1) {
			Destroy (armJoints [1]);
		}
	}
	

	/// <summary>
	/// Hand and foot lose all their hinges, thai only its second; disableCollider runs afterwards
	/// so the loose parts collide solidly.
	/// </summary>
	void destroyJoints()
	{
		HingeJoint2D[] handJoints = hand.GetComponents<HingeJoint2D> ();
		foreach(HingeJoint2D joint in handJoints)
			Destroy (joint);

		HingeJoint2D[] thaiJoints = thai.GetComponents<HingeJoint2D> ();
		if (thaiJoints.Length > 1) {
			Destroy (thaiJoints [1]);
		}

		HingeJoint2D[] footJoints = foot.GetComponents<HingeJoint2D> ();
		foreach(HingeJoint2D joint in footJoints)
			Destroy (joint);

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
