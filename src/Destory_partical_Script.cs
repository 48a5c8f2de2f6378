/*
 * Removes its own object 0.7 seconds of scaled time after it starts, so spawned effects clean
 * themselves up.
 */
using UnityEngine;
using System.Collections;

public class Destory_partical_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartCoroutine(destoryPartical());
	}


    IEnumerator destoryPartical()
    {
        yield return  new WaitForSeconds(0.7f);
        Destroy(this.gameObject);
    }

}
