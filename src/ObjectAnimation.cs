/*
 * Slides a GameObject toward a target over a set duration, once StartAnimationTo is called and
 * UpdateAnimation then runs each frame. Static helpers map the mouse to viewport and world space.
 * The destination keeps the object's own z.
 */
using UnityEngine;

public class ObjectAnimation {

	private GameObject obj;
	
	private Vector3 initialPosition = Vector3.zero;
	private Vector3 destination = Vector3.zero;
	
	private float animationDuration = 0f;
	private float elapsedAnimationTime = 0f;
	
	private bool animating = false;

	public static Vector3 GetNormalizedMouse() {
		float resultX, resultY;
		resultX = Input.mousePosition.x / Screen.width;
		resultY = Input.mousePosition.y / Screen.height;
		
		return new Vector3 (resultX, resultY, Camera.main.nearClipPlane);
	}
	
	public static Vector3 GetMouseWorldPoint() {
		return Camera.main.ViewportToWorldPoint (ObjectAnimation.GetNormalizedMouse ());
	}
	
	public void UpdateAnimation(){
		// Time advances before the fraction is taken, and Lerp clamps it at 1. With a duration of
		// 1 and 0.3 s frames the fractions are 0.3, 0.6, 0.9 and 1.2, which is drawn as 1, and
		// then updates stop.
		if(animating && elapsedAnimationTime <= animationDuration){
			elapsedAnimationTime += Time.deltaTime;
			float percentage = elapsedAnimationTime/animationDuration;
			obj.transform.localPosition = Vector3.Lerp(initialPosition, destination, percentage);
		}
	}

	public void StartAnimationTo(GameObject obj, Vector3 destination, float animationDuration){
		this.obj = obj;
		this.initialPosition = obj.transform.position;
		this.destination = new Vector3 (destination.x, destination.y, this.initialPosition.z);
		this.animationDuration = animationDuration;
		this.elapsedAnimationTime = 0;
		this.animating = true;
	}
}
