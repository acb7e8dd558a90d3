/*
 * An empty script component: it declares no fields or methods.
 */
using UnityEngine;

public class CambioFondos : MonoBehaviour {

}
