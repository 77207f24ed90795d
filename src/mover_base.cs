using UnityEngine;

public class mover_base : MonoBehaviour {

	GameObject cohete;
	// Use this for initialization
	void Start () {
		cohete=GameObject.FindGameObjectWithTag ("cohete");
	}
	
	// Update is called once per frame
	void Update () {
		// The base follows the rocket along x only, and only once the rocket is above y 25. Its y
		// and z never change.
		if (cohete.transform.position.y>25) {
			Vector3 pos_hasta=new Vector3(cohete.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z);
			gameObject.transform.position = pos_hasta;
		}
	}
}
