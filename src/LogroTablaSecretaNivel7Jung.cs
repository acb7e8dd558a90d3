/*
 * Reports the achievement at 100 percent when the player enters this trigger, but only while the
 * local user is signed in.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class LogroTablaSecretaNivel7Jung : MonoBehaviour {
	


	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player"){

			if (Social.localUser.authenticated){
				Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_2", 100.0f, (bool success) => {
				});
			}	
		}
	}
}
