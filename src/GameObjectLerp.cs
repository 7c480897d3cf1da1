/*
 * Moves and turns the initial object toward the final one for animationTime seconds after run is
 * called.
 */
using UnityEngine;

public class GameObjectLerp : MonoBehaviour
{
	public GameObject initial;
	public GameObject final;
	private float elapsedTime;
	public float animationTime = 10f;
	
	void Start ()
	{
		// Starting with the whole time already spent keeps it idle until run resets it.
		this.elapsedTime = this.animationTime;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (this.elapsedTime < this.animationTime) {
			float percentage = this.elapsedTime / this.animationTime;
			
			// This lerps from the current pose rather than a saved start, so each frame closes
			// that fraction of the remaining gap and the motion slows near the target.
			this.initial.transform.position =
				Vector3.Lerp(this.initial.transform.position,
			             this.final.transform.position,
			             percentage);
			this.initial.transform.rotation =
				Quaternion.Lerp (this.initial.transform.rotation,
				                 this.final.transform.rotation, percentage);
			
			this.elapsedTime += Time.deltaTime;
		}
	}
	
	public void run ()
	{
		this.elapsedTime = 0f;
	}
}
