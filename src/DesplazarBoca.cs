/*
 * Turns a computed flick into motion. When PulsarTeclaMouse reaches estado 3, the fist tagged mano
 * appears at the press point and slides to the release point over half a second. On the next frame
 * this object's Rigidbody2D is pushed by fuerza times 100.
 */
using UnityEngine;

public class DesplazarBoca : MonoBehaviour {
	
	public PulsarTeclaMouse MouseTecla;
	/// <summary>
	/// This copy takes the fraction before advancing time, so the first frame draws the start
	/// point. Once the time is used up it hides the object's renderer on every later frame.
	/// </summary>
	class ObjectAnimation{
		public GameObject obj;
		
		private Vector3 initialPosition = Vector3.zero;
		private Vector3 destination = Vector3.zero;
		
		private float animationDuration = 0f;
		private float elapsedAnimationTime = 0f;
		
		private bool animating = false;
		public void UpdateAnimation(){
			if(animating && elapsedAnimationTime <= animationDuration){
				float percentage = elapsedAnimationTime/animationDuration;
				
				obj.transform.position = Vector3.Lerp(initialPosition, destination, percentage);
				elapsedAnimationTime += Time.deltaTime;
			}
			else if(animating){
				obj.renderer.enabled = false;
			}
		}
		
		public void StartAnimationTo(GameObject obj, Vector3 destination, float animationDuration){
			this.obj = obj;
			this.initialPosition = obj.transform.position;
			this.destination = destination;
			this.animationDuration = animationDuration;
			this.elapsedAnimationTime = 0;
			this.animating = true;
		}
	}
	ObjectAnimation anim = new ObjectAnimation ();
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		anim.UpdateAnimation ();
		if (MouseTecla.estado == 3) {
			print ("MUEVO PUÑO");
			GameObject moving = GameObject.FindGameObjectWithTag ("mano");
			// Z is zeroed at both ends so the fist stays on the 2D sprite plane.
			MouseTecla.pos_init.z = 0;
			MouseTecla.pos_fin.z = 0;
			moving.transform.position = MouseTecla.pos_init;
			moving.renderer.enabled = true;
			print ("MANO");
			print (moving.transform.position);
			anim.StartAnimationTo (moving, MouseTecla.pos_fin, 0.5f);
			// Moving to 4 applies the force next frame, and 4 then drops to 2 so PulsarTeclaMouse
			// returns to idle.
			MouseTecla.estado = 4;
		} else if (MouseTecla.estado == 4) {
			print ("DESPLAZO");
			print (MouseTecla.fuerza);
			rigidbody2D.AddForce (MouseTecla.fuerza * 100);
			MouseTecla.estado = 2;
		}
	}
}
