using UnityEngine;

public class anim_boca : MonoBehaviour {
	public GameObject bocaAbierta;
	public GameObject bocaCerrada;
	public GameObject musica;
	public PulsarTeclaMouse MouseTecla;
	float t;
	int i;
	// Use this for initialization
	void Start () {
		t=0;
		i=1;
	}
	
	// Update is called once per frame
	void Update () {
		// No script sets state 9, so the mouth keeps toggling.
		if (MouseTecla.estado != 9){
			t+=Time.deltaTime;
			// Toggles every 0.4 s; subtracting 0.4 rather than zeroing keeps the timing from
			// drifting.
			if (t>0.40f){
				if (i==0){
					bocaAbierta.renderer.enabled = true;
					bocaCerrada.renderer.enabled = false;
				}
				else {
					bocaAbierta.renderer.enabled = false;
					bocaCerrada.renderer.enabled = true;
				}
				if (i==0){
					i=1;
				}
				else {
					i=0;
				}
				t-=0.40f;
			}
		}
	}
}
