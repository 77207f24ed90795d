/*
 * Camera that follows the avion object. In each LateUpdate it sits 3 units above the target at its
 * starting Z and widens its field of view when the object is fast.
 */
using UnityEngine;

public class seguimiento_avion : MonoBehaviour {

	public GameObject avion;

	float ejeZ;

	PlayerControl control_cohete;


	public GameObject posicion_cerca;
	public GameObject posicion_media;
	public GameObject posicion_lejos;

	float campo_de_vision_original;
	float campo_de_vision_cambiado;
	Vector3 offset;


	// Use this for initialization
	void Start () {		

		campo_de_vision_original = GetComponent<Camera> ().fieldOfView;
		campo_de_vision_cambiado = campo_de_vision_original + 20;
		ejeZ = gameObject.transform.position.z;

		control_cohete = avion.GetComponent<PlayerControl> ();
	}

	void LateUpdate() {

		// Field of view moves at 28 degrees per second: toward the original below speed 4.5, or
		// toward the original plus 20 above it. At exactly 4.5 it stays where it is.
		if (control_cohete.velocidad < 4.5f && GetComponent<Camera> ().fieldOfView>campo_de_vision_original) {
			GetComponent<Camera> ().fieldOfView-= 4 * (Time.deltaTime * 7);			
		}

		if (control_cohete.velocidad > 4.5f && GetComponent<Camera> ().fieldOfView<campo_de_vision_cambiado) {
			GetComponent<Camera> ().fieldOfView+= 4 * (Time.deltaTime * 7);			
		}
		
		Vector3 new_pos=new Vector3( avion.transform.position.x,avion.transform.position.y+3f, ejeZ);
		transform.position=new_pos;
	}
}
