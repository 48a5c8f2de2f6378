/*
 * Draws this object's particles at sorting order 8, above lower-ordered sprites.
 */
using UnityEngine;

using UnityEngine.UI;

public class Partical_Script : MonoBehaviour
{
	private void Start()
	{
		this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = 8;
	}

	private void Update()
	{
	}
}
