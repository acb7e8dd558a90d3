/*
 * A script component that holds only the public flag BotoncicoActivado.
 */
using UnityEngine;

public class ApretarBoton : MonoBehaviour {

	public bool BotoncicoActivado;

}
