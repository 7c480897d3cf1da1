using UnityEngine;

public class onMouseClickNoNerd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown(){
		Debug.Log ("Se pulsa un No Nerd con nuevo formato");
		GameObject spawnObject = GameObject.Find("SpawnObject");
		// A wrong pick goes through the same finish guard as the correct one.
		spawner spawn = (spawner)spawnObject.GetComponent(typeof(spawner));
		if (!spawn.finish){
			spawn.showFail();
		}
	}
}
