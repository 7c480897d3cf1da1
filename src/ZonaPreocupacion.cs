//PARA SI EL CURSOR DEL RATON SE APROXIMA A LA ARAÑA EN UN MOMENTO DADO, EL GATO SE ASUSTA
//Pones un collider2D al gato en trigger o is trigger, relacionas el script con el gato y cuando el
//cursor entra en el collider ejecuta el OnTriggerEnter y cuando sale el OnTriggerExit
using UnityEngine;

/// <summary>
/// Plays the worried animation while something is inside the trigger and the happy one when it
/// leaves.
/// </summary>
public class ZonaPreocupacion : MonoBehaviour {
	public Animator animator;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Fires for any collider entering, not only the cursor, because other is never checked.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		//efecto de que lo escucha
		animator.SetTrigger("preocupacion");
	}
	void OnTriggerExit2D(Collider2D other){
		animator.SetTrigger("feliz");
	}
}
