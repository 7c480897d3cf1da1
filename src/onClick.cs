//Este script pertenece al botón primero de los campos que tenemos que apretar
using UnityEngine;

/// <summary>
/// Starts the Animation trigger on the linked pressingButton's animator when this object is
/// clicked.
/// </summary>
public class onClick : MonoBehaviour {
	public pressingButton pressMouse;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnMouseDown(){
		pressMouse.GetComponent<Animator> ().SetTrigger ("Animation");

		
	}
}
