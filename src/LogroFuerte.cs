/*
 * When the player enters while Boton's BotoncicoActivado is false and the user is signed in,
 * reports the achievement as 100 percent complete.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;

public class LogroFuerte : MonoBehaviour {

	//Boton
	public GameObject Boton;

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			if (!Boton.GetComponent<ApretarBoton>().BotoncicoActivado)
			{
				Debug.Log("boton no activo");

				if (Social.localUser.authenticated)
				{
					Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER_1", 100.0f, (bool success) => {
					});
				}	


		
			}
		}
	}
}
