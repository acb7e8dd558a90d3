/*
 * Sets IdoloCogido when a Player-tagged collider enters this trigger, and never clears it.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class LogroIdolo : MonoBehaviour {

	public bool IdoloCogido;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			IdoloCogido = true;
		}
	}
}
