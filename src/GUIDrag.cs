using UnityEngine;

// Not a MonoBehaviour: Menu calls its Update with the scroll position and the mouse button.
[System.Serializable]
public class GUIDrag {

	private Vector3 ultimaPosicion;

	// While the button is held the content follows the finger: against the pointer on x and with it
	// on y, since GUI y runs down and screen y up.
	public Vector2 Update (Vector2 posicion, int boton) {

		Vector3 raton = Input.mousePosition;
		if (Input.GetMouseButton (boton))
		{
			posicion.x -= raton.x - ultimaPosicion.x;
			posicion.y += raton.y - ultimaPosicion.y;
		}
		ultimaPosicion = raton;
		return posicion;
	}
}
