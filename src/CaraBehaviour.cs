/*
 * Feeds mouse gestures on this collider into a shared PulsarTeclaMouse. A press records the start
 * point and marks it held, and moving over the collider while held marks it touched. On release, a
 * touched gesture stores the end point and sets estado to 1, otherwise estado is 2, and both flags
 * are cleared.
 */
using UnityEngine;

public class CaraBehaviour : MonoBehaviour {
	public PulsarTeclaMouse MouseTecla;
	// Use this for initialization
	void Start () {
		print ("Start");
	}
	public void OnInitialMouseDown(Vector3 position) {
		print("initial mouse down");
	}
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		print ("TOCO CARA");
		MouseTecla.pos_init = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		MouseTecla.pulsado = true;
	}
	void OnMouseUp(){
		print ("SUBO CARA");
		if (MouseTecla.tocado){
			print("CALCULAR IMPULSO");
			MouseTecla.pos_fin = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			MouseTecla.estado = 1;
		}
		else{
			MouseTecla.estado = 2;
		}
		MouseTecla.tocado = false;
		MouseTecla.pulsado = false;
	}
	void OnMouseOver (){
		if (MouseTecla.pulsado ){
			MouseTecla.tocado = true;
		}
	}
	void OnMouseExit(){
	}
}
