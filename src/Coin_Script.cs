/*
 * Counts coin pickups: when a trigger enters a coin before the bike has blasted, the shared
 * bounceCounter rises, the counter text is refreshed, a sound request is raised for
 * FrontTire_Script, and a particle effect replaces the coin.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Coin_Script : MonoBehaviour {

	public Text text;
	public GameObject coinPartical;
	private float scale=0.5f;
	void Start () {
	
	}


	void OnTriggerEnter2D(Collider2D other) {
		if (!StaticVariables.isBikeBlast)
        {
            if (StaticVariables.currentCoin != null)
            {
                // currentCoin keeps the same coin from being counted twice; a first pickup with no
                // current coin counts too.
                if (StaticVariables.currentCoin != this.gameObject)
                {
                    StaticVariables.currentCoin = this.gameObject;
                    StaticVariables.bounceCounter++;
                }
            }
            else
            {
                StaticVariables.currentCoin = this.gameObject;
                StaticVariables.bounceCounter++;

            }
            StaticVariables.currentCoin = this.gameObject;
            text.text = setTimeFormate(StaticVariables.bounceCounter);
            this.transform.localScale = new Vector3(scale + 0.3f, scale + 0.3f, scale + 0.3f);
            // isSoundPlay is a one-shot flag that FrontTire_Script's Update consumes to play the
            // pickup sound.
            StaticVariables.isSoundPlay = true;
            Instantiate(coinPartical, this.transform.position, this.transform.rotation);
            Destroy(this.gameObject);
        }
	}

	/// <summary>
	/// Pads single digits with a leading zero: 7 becomes 07, and 12 stays 12.
	/// </summary>
	string  setTimeFormate(int time){
		if (time <= 9) {
			return "0" + time;
		} 
		return string.Empty + time;
	}

    IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
    {
        float i = 0.0f;
        float rate = 1.0f / time;
        while (i < 1.0f)
        {
            i += Time.deltaTime * rate;
            thisTransform.position = Vector3.Lerp(startPos, endPos, i);
            yield return null;
        }
    }

    IEnumerator destoryCoin()
    {
        yield return new WaitForSeconds(0.3f); 
    }
}
