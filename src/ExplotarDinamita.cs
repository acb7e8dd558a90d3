/*
 * A script component that holds only the public flag HasTenioQueHacerAlgo.
 */
using UnityEngine;

public class ExplotarDinamita : MonoBehaviour {

	public bool HasTenioQueHacerAlgo;

}
