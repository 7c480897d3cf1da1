using UnityEngine;

public class scriptForAnimation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown("Fire1"))
		{
			Debug.Log("Se pulsa raton");
			// Uses a 3D raycast, so it only hits 3D colliders, and it only logs the hit point.
			RaycastHit raycast;
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if (Physics.Raycast(ray, out raycast)){
				Debug.Log ("raycast");
				Debug.Log (raycast.point);
			}
		}
	
	}
}
