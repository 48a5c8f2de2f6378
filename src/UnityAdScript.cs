/*
 * Shows a Unity video ad each time showUnityAd is called.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdScript : MonoBehaviour {

	public void showUnityAd () {
		Advertisement.Show ();
	}
}
