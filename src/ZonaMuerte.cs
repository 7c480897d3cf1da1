/*
 * Kills the character once, when the weapon collider enters its trigger, and then answers every
 * later trigger entry with particles.
 */
using UnityEngine;

public class ZonaMuerte : MonoBehaviour {
	public Animator animator;
	public Collider2D weapon;
	public ParticleSystem particles;
	public AnimateFollowingMouse animateFollowingMouse;
	public GameObject text;
	public bool isDead = false;
	// Use this for initialization
	void Start () {
		isDead = false;
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnTriggerEnter2D(Collider2D other) {
		if (!this.isDead && other == weapon) {
			this.isDead = true;

			this.animator.SetTrigger ("muerte");
			this.animateFollowingMouse.enabled = true;
		}

		if (this.isDead) {
			particles.Play();
			// Each entry from death on, the killing one included, lowers emission by 10; starting
			// from 30, the third shows the text.
			particles.emissionRate -= 10;
			
			if (particles.emissionRate <= 0) {
				text.SetActive(true);
			}
		}
	}
}
