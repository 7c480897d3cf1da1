using UnityEngine;

public class onMouseClickNerd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown(){
		Debug.Log ("Se pulsa el Nerd con nuevo formato");
		GameObject spawnObject = GameObject.Find("SpawnObject");
		// Looks up the spawner by object name each click; finish blocks a second answer after the
		// first.
		spawner spawn = (spawner)spawnObject.GetComponent(typeof(spawner));
		if (!spawn.finish){
			spawn.showOK();
		}
	}
}
