/*
 * Spawns endless waves of random Malos prefabs at this object's pose and parents each one here,
 * with one coroutine running the whole schedule.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Spawn2 : MonoBehaviour
{
	public GameObject[] Malos;
	public int CuantosMalos;
	public float EsperaParaSalir;
	public float EsperaParaEmpezar;
	public float EsperaOleada;

	GameObject CosaSpawn;

	// Use this for initialization
	void Start () {

		StartCoroutine (SpawnWaves ());
		
	}

	IEnumerator SpawnWaves (){

		yield return new WaitForSeconds (EsperaParaEmpezar);

		while (true) {

			for (int i = 0; i < CuantosMalos; i++) {

				// Integer Random.Range excludes the max, so any index can be chosen.
				GameObject malos = Malos [UnityEngine.Random.Range (0, Malos.Length)];


				CosaSpawn = Instantiate (malos, transform.position, transform.rotation) as GameObject;
				CosaSpawn.transform.parent = gameObject.transform;


				yield return new WaitForSeconds (EsperaParaSalir);

			}
			// Pause between waves; if CuantosMalos is zero, only these waits repeat.
			yield return new WaitForSeconds (EsperaOleada);
		}
			
	}
}
