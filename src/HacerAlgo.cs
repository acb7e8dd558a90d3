/*
 * On entering this trigger, the player sets HasTenioQueHacerAlgo on the ExplotarDinamita component
 * of the object named dinamita, found in Start.
 */
using UnityEngine;

public class HacerAlgo : MonoBehaviour {

	private ExplotarDinamita explotardinamita;
	public GameObject Dinamita;

	// Use this for initialization
	void Start () {
	
		Dinamita = GameObject.Find ("dinamita");
		explotardinamita = Dinamita.GetComponent<ExplotarDinamita>();

	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
		explotardinamita.HasTenioQueHacerAlgo = true;
		}
	}




}
