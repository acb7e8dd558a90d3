/*
 * A script component that holds only the public flag MataAlJugador.
 */
using UnityEngine;

public class CosasQueDanPorCulo : MonoBehaviour {

	public bool MataAlJugador;

}
