//Este script pertenece a la sonrisa de la carita del principio para pasar al miedo
//cuando la aranya la tocara.
using UnityEngine;

public class ChangeSmile : MonoBehaviour {
	public GameObject smileBoole;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Any collider entering sets isSmile and plays this object's audio source.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		smileBoole.GetComponent<Animator> ().SetBool ("isSmile", true);
		audio.Play ();
	}

}
