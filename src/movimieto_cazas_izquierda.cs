/*
 * Gives the rigidbody one random push along +x (30 to 150) and a random spin when it starts;
 * Update does nothing.
 */
using UnityEngine;

public class movimieto_cazas_izquierda : MonoBehaviour {

	Rigidbody rb_caza;
	public bool bombardero;
	public bool asteroide;
	// Use this for initialization
	void Start () {
		rb_caza = GetComponent<Rigidbody> ();
		Vector3 direction = new Vector3 (Random.Range (30f, 150f), 0,0);
		Vector3 torque;
		// bombardero is checked first, so it wins if both flags are set. Asteroids spin on all
		// three axes by up to ±100.
		if (bombardero) {
			torque = new Vector3 (Random.Range (0, -0.2f), 0, 0);
		} else {
			if (asteroide) {
				torque = new Vector3 (Random.Range (-100f, 100f), Random.Range (-100f, 100f), Random.Range (-100f, 100f));
			} else {				
				torque = new Vector3 (Random.Range (0f, -10f), 0, 0);
			}
		}
		rb_caza.AddForce (direction);
		rb_caza.AddTorque (torque);
	}
	
	// Update is called once per frame
	void Update () {
			
	}
}
