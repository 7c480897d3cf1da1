/*
 * Holds a drag gesture's state and turns it into a force. Mouse handlers here and in CaraBehaviour
 * set estado. On 2, Update resets to idle (-1). On 1 it sets reset and measures the drag: a drag
 * of 4 units or less leaves -2, and a longer one leaves 3 with fuerza filled in for DesplazarBoca.
 */
using UnityEngine;

public class PulsarTeclaMouse : MonoBehaviour {
	public bool pulsado;
	public Vector3 pos_init;
	public Vector3 pos_fin;
	public Vector3 fuerza;
	public int estado;
	public bool tocado;
	/// <summary>
	/// Raised once a drag completes and read by timer to switch phases; Start is the only place
	/// here that clears it.
	/// </summary>
	public bool reset;
	// Use this for initialization
	void Start () {
		pulsado = false;
		tocado = false;
		estado = -1;
		reset = false;
	}
	
	void Update () {
		if (estado == 2) {
			pulsado = false;
			tocado = false;
			estado = -1;
		} else if (estado == 1) {
			reset = true;
			estado = 3;
			print ("INICIO= ");
			print (pos_init);
			print ("FIN= ");
			print (pos_fin);
			// From (0,0) to (6,2) the distance is sqrt(40), about 6.32, which scales to about
			// 37.9. That drag goes right and up with a height of 2, which is under 4, so fuerza
			// becomes (37.9, 6.32).
			float diff = Mathf.Sqrt (Mathf.Pow (Mathf.Abs (pos_init.x - pos_fin.x), 2) + Mathf.Pow (Mathf.Abs (pos_init.y - pos_fin.y), 2));
			print ("DISTANCIA");
			print (diff);
			if (diff <= 4) {
				estado = -2;
			} else if (diff > 4) {
				diff = diff*6;
				float x = Mathf.Abs (pos_init.x - pos_fin.x);
				float y = Mathf.Abs (pos_init.y - pos_fin.y);
				// Equal x takes the leftward branch and equal y the downward one. Leftward drags
				// of height 4 or more get only a tenth or ninth of the scaled distance.
				if (pos_init.x < pos_fin.x) {
					if (pos_init.y < pos_fin.y) {
						print (y);
						// CASO BAJO
						if (y < 4) {
							print ("BAJO-arr");
							fuerza.x = diff;
							fuerza.y = diff / 6;
						}
						else {
							print ("ALTO-arr");
							fuerza.x = diff * 0.9f;
							fuerza.y = diff * 0.9f;
						}
					} else {
						if (y < 4) {
							print ("BAJO-ab");
							fuerza.x = diff;
							fuerza.y = -diff / 6;
						}
						else {
							print ("ALTO-ab");
							fuerza.x = diff * 0.9f;
							fuerza.y = -diff * 0.9f;
						}
					}
				} else {
					if (pos_init.y < pos_fin.y) {
						print (y);
						// CASO BAJO
						if (y < 4) {
							print ("BAJO-arr");
							fuerza.x = -diff;
							fuerza.y = diff / 6;
						} else {
							print ("ALTO-arr");
							fuerza.x = -diff / 10f;
							fuerza.y = diff / 10f;
						}
					} else {
						if (y < 4) {
							print ("BAJO-ab");
							fuerza.x = -diff;
							fuerza.y = -diff / 6;
						}
						else {
							print ("ALTO-ab");
							fuerza.x = -diff / 9f;
							fuerza.y = -diff / 9f;
						}
					}
				}
			}
		}
	}
	void OnMouseDown(){
		print ("BAJO mouse");
		estado = 0;
		pos_init = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		
		pulsado = true;
	}
	void OnMouseUp(){
		if (tocado){
			print("CALCULAR IMPULSO");
			pos_fin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			estado = 1;
		}
		else{
			estado = 2;
		}
		pulsado = false;
		tocado = false;
		
	}
}
