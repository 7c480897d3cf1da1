//Este script pertenecerá al botón británico cuando lo pulsen
using UnityEngine;

/// <summary>
/// Holds no logic; it only marks the object whose Animator onClick triggers.
/// </summary>
public class pressingButton : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
