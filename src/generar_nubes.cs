/*
 * Spawns random cloud prefabs around this object on a timer, either above or below it depending on
 * abajo. Start picks the interval from the rocket's Thrust. Update fires a block whenever the
 * interval passes and the side's shared counter in Global_var is at most 40. Each block places
 * bloque_nubes clouds, counting each one, and skips entirely once the rocket's posicion is past a
 * height cutoff. Clouds spawned below are flagged on their destruye_nube component, while clouds
 * spawned above are not.
 */
using UnityEngine;

public class generar_nubes : MonoBehaviour {

	public int bloque_nubes;
	public float tiempo_generacion;
	/// <summary>
	/// Start sets this to 6, above every interval Start can choose, so the first block spawns on
	/// the first frame.
	/// </summary>
	float tiempo;

	PlayerControl control_cohete;
	/// <summary>
	/// When true this component runs the lower spawner, when false the upper one, and each side
	/// keeps its own counter.
	/// </summary>
	public bool abajo;
	// Use this for initialization
	void Start () {
		tiempo = 6;
		control_cohete=gameObject.GetComponent<PlayerControl> ();

		// Replaces the Inspector interval based on Thrust: 14 or more gives 1 second, above 12
		// (e.g. 13) gives 2, and anything else gives 4.
		if (control_cohete.Thrust >= 14f) {
			tiempo_generacion = 1;
		} else {
			if (control_cohete.Thrust > 12f) {
				tiempo_generacion = 2;
			} else {
				tiempo_generacion = 4;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		tiempo += Time.deltaTime;

		if (tiempo>tiempo_generacion){
			tiempo=0;
			if (!abajo) {
				// The limit of 40 is checked once per block, not per cloud, so a whole block still
				// spawns. At a count of 40 with bloque_nubes 5, the count ends at 45.
				if (Global_var.total_nubes_arriba <= 40) {
					instancia_nubes ();
				}
			} else {
				if (Global_var.total_nubes_abajo <= 40) {
					instancia_nubes_x_abajo ();
				}
			}
		}

	}


	void instancia_nubes_x_abajo(){

		// No lower clouds once posicion exceeds 500; the upper spawner's cutoff is 600.
		if (control_cohete.posicion > 500f)
			return;
		
		GameObject nube;
		GameObject nube2; 
		GameObject nube3; 
		GameObject nube4; 
		GameObject nube5;
		GameObject nube6; 
		GameObject nube7;

		// Offsets from the spawner's y, so lower clouds land 10 to 20 units below it.
		float rango_min_height = -20;
		float rango_max_height = -10;

		int tipo=0;

		for (int f = 0; f < bloque_nubes; f++) {
			// Counted before the switch. Every tipo from 1 to 7 has a case, so each increment
			// matches one spawned cloud.
			Global_var.total_nubes_abajo++;

			// Integer Random.Range excludes the upper bound, giving 1 to 7, one value per cloud
			// prefab name.
			tipo = Random.Range (1, 8);


			switch (tipo) {
			case 1:
				nube = Resources.Load ("clouds01")as UnityEngine.GameObject;
				// Spread of ±10 in x and ±2 in z around the spawner, keeping the prefab's own
				// rotation.
				nube=Instantiate (nube, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube.transform.rotation) as GameObject;
				// Marks the copy as spawned from below. The prefab needs a destruye_nube
				// component, or GetComponent returns null and this line throws.
				nube.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 2:
				nube2 = Resources.Load ("clouds02")as UnityEngine.GameObject;
				nube2=Instantiate (nube2, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube2.transform.rotation) as GameObject;
				nube2.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 3:
				nube3 = Resources.Load ("clouds03")as UnityEngine.GameObject;
				nube3=Instantiate (nube3, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube3.transform.rotation) as GameObject;
				nube3.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 4:
				nube4 = Resources.Load ("clouds04")as UnityEngine.GameObject;
				nube4=Instantiate (nube4, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube4.transform.rotation) as GameObject;
				nube4.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 5:
				nube5 = Resources.Load ("clouds13")as UnityEngine.GameObject;
				nube5=Instantiate (nube5, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube5.transform.rotation) as GameObject;
				nube5.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 6:
				nube6 = Resources.Load ("clouds16")as UnityEngine.GameObject;
				nube6=Instantiate (nube6, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube6.transform.rotation) as GameObject;
				nube6.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			case 7:
				nube7 = Resources.Load ("clouds18")as UnityEngine.GameObject;
				nube7=Instantiate (nube7, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube7.transform.rotation) as GameObject;
				nube7.GetComponent<destruye_nube> ().creadas_x_abajo = true;
				break;
			}
		}
	}



	void instancia_nubes(){

		// Upper clouds stop once the rocket's posicion exceeds 600.
		if (control_cohete.posicion > 600f)
			return;
					
		GameObject nube;
		GameObject nube2; 
		GameObject nube3; 
		GameObject nube4; 
		GameObject nube5;
		GameObject nube6; 
		GameObject nube7;

		// Upper clouds spawn 10 to 20 units above the spawner.
		float rango_min_height = 10;
		float rango_max_height = 20;

		int tipo=0;

		for (int f = 0; f < bloque_nubes; f++) {
			// Counted before the switch, as in the lower spawner, so the count matches the clouds
			// spawned.
			Global_var.total_nubes_arriba++;

			tipo = Random.Range (1, 8);

			switch (tipo) {
			case 1:
				nube = Resources.Load ("clouds01")as UnityEngine.GameObject;
				// Unlike the lower spawner, these copies are left without the creadas_x_abajo
				// flag.
				nube=Instantiate (nube, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube.transform.rotation) as GameObject;				
				break;
			case 2:
				nube2 = Resources.Load ("clouds02")as UnityEngine.GameObject;
				nube2=Instantiate (nube2, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube2.transform.rotation) as GameObject;
				break;
			case 3:
				nube3 = Resources.Load ("clouds03")as UnityEngine.GameObject;
				nube3=Instantiate (nube3, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube3.transform.rotation) as GameObject;
				break;
			case 4:
				nube4 = Resources.Load ("clouds04")as UnityEngine.GameObject;
				nube4=Instantiate (nube4, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube4.transform.rotation) as GameObject;
				break;
			case 5:
				nube5 = Resources.Load ("clouds13")as UnityEngine.GameObject;
				nube5=Instantiate (nube5, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube5.transform.rotation) as GameObject;
				break;
			case 6:
				nube6 = Resources.Load ("clouds16")as UnityEngine.GameObject;
				nube6=Instantiate (nube6, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube6.transform.rotation) as GameObject;
				break;
			case 7:
				nube7 = Resources.Load ("clouds18")as UnityEngine.GameObject;
				nube7=Instantiate (nube7, new Vector3 (transform.position.x+Random.Range (-10f, 10f), transform.position.y + Random.Range (rango_min_height, rango_max_height), transform.position.z + Random.Range (-2f, 2f)), nube7.transform.rotation) as GameObject;
				break;
			}
		}
	}
}
