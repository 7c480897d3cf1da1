/*
 * Ducks this object 0.6 units down after a click while the death zone reports alive, following a
 * timed curve from its start position.
 */
using UnityEngine;

public class DodgeBehaviour : MonoBehaviour {

	private bool isDodging;

	private float dodgeProgress;
	private Vector3 initialPosition;

	public ZonaMuerte zonaMuerte;

	// Use this for initialization
	void Start () {
		this.initialPosition = transform.position;
		this.isDodging = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isDodging) {
			this.dodgeProgress += Time.deltaTime;

			// The curve goes down over 0.1 s, holds until 0.6 s and is back up by 0.8 s. At 0.7 s
			// the factor is 1-(0.1*5)=0.5, which puts the object 0.3 below its start.
			this.transform.position = Vector3.Lerp (initialPosition, new Vector3 (initialPosition.x, initialPosition.y - 0.6f, initialPosition.z),
			                                        (
				dodgeProgress <= 0.1f ? dodgeProgress*10 :
				dodgeProgress <= 0.6f ? 1 :
				dodgeProgress <= 0.8f ? 1-(dodgeProgress-0.6f)*5 :
				0
				));

		}
	}

	void OnMouseDown() {
		if (!zonaMuerte.isDead) {
			this.isDodging = true;
			this.dodgeProgress = 0f;
		}
	}
}
