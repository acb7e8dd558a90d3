using UnityEngine;

public class Idolo : MonoBehaviour {


	//Objeto a Quitar
	public GameObject ObjetoAQuitar;

	//Base
	public GameObject Base;

	//Sonido de la piedra
	public AudioClip Sonido;

	private CosasQueDanPorCulo Pedrolo;
	

	// Use this for initialization
	void Start () {
	
		// If RocaPersecutora is absent, only a log line notes it here.
		GameObject Pedrolito = GameObject.Find("RocaPersecutora");
		if(Pedrolito != null) 
			Pedrolo = Pedrolito.GetComponent<CosasQueDanPorCulo>();

		if(Pedrolo == null)
			Debug.Log ("Cannot find 'TipoDeBola' script");
	
	}
	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player")
		{
			// Order: hide the object, play the base animation and sound, then set the chasing rock,
			// if the scene has one, to kill.
			ObjetoAQuitar.SetActive(false);
			Base.animation.Play();
			AudioSource.PlayClipAtPoint(Sonido,transform.position);
			if (Pedrolo != null)
				Pedrolo.MataAlJugador = true;
		}
	}




}
