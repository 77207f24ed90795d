/*
 * Spawns mine prefabs near this object on a timer. The mine kind depends on the rocket's height
 * relative to a boundary transform. Update adds up time and calls instancia_minas once the
 * interval passes. Each call tries to place bloque_minas mines, and a counter shared through
 * Global_var caps the total, with the cap raised in hard mode.
 */
using UnityEngine;

public class generar_minas : MonoBehaviour {

	public int bloque_minas;
	public float tiempo_generacion;
	/// <summary>
	/// Starts at 4 in Start, so with a 10-second interval the first block comes at 6 seconds, or on
	/// the first frame if the interval is 4 or less.
	/// </summary>
	float tiempo;
	public int total_minas_permitido;

	PlayerControl control_cohete;
	public Transform LimiteEspacio;

	void Start () {
		control_cohete=gameObject.GetComponent<PlayerControl> ();	
		tiempo = 4;
		// Hard mode adds 52 to the Inspector cap, so 20 becomes 72.
		if (Global_var.modo_dificil==1) {
			total_minas_permitido+=52;		
		}
	}
	
	// Update is called once per frame
	void Update () {
		tiempo += Time.deltaTime;

		if (tiempo > tiempo_generacion) {

			tiempo=0;
			instancia_minas ();

		}
	}

	void instancia_minas(){
		
		bool posicion_inferior = false;
		bool posicion_superior = false;
		bool posicion_media = false;
		GameObject mine;
		GameObject mine2;


		float rango_min_height = 10;
		float rango_max_height = 30;
		int tipo=0;

		for (int f = 0; f < bloque_minas; f++) {

			// Three bands around LimiteEspacio.y. With the boundary at 1000, a posicion of 940
			// gives type 1, 1050 gives a random 1 or 2 (integer Random.Range excludes 3), and 1100
			// or more gives type 2.
			if(control_cohete.posicion<=LimiteEspacio.position.y-50){
				posicion_inferior = true;
				posicion_superior = false;
				posicion_media = false;
			}else if(control_cohete.posicion>LimiteEspacio.position.y-50 && control_cohete.posicion<LimiteEspacio.position.y+100){
				posicion_inferior = false;
				posicion_superior = false;
				posicion_media = true;
			}else{
				posicion_inferior = false;
				posicion_superior = true;
				posicion_media = false;
			}


			if (posicion_inferior) {
				tipo=1;
			}
			if (posicion_superior) {
				tipo=2;
			}
			if (posicion_media) {
				tipo=Random.Range(1,3);
			}

			Debug.Log("Global_var.total_minas="+Global_var.total_minas);
			Debug.Log("total_minas_permitido="+total_minas_permitido);
			switch (tipo) {
			case 1:				
				// The cap is checked per mine, so a block stops adding mines once the shared count
				// reaches total_minas_permitido.
				if (Global_var.total_minas<total_minas_permitido) {
					Debug.Log("CREO MINAS");
					mine = Resources.Load ("Mine 01")as UnityEngine.GameObject;
					mine=Instantiate (mine, new Vector3 (transform.position.x+Random.Range (-40f, 40f), transform.position.y + Random.Range (rango_min_height, rango_max_height), 0), mine.transform.rotation) as GameObject;				
					Global_var.total_minas++;
				}
				break;
			case 2:				
				if (Global_var.total_minas<total_minas_permitido) {
					Debug.Log("CREO MINAS");
					mine2 = Resources.Load ("Mine 02")as UnityEngine.GameObject;
					mine2=Instantiate (mine2, new Vector3 (transform.position.x+Random.Range (-40f, 40f), transform.position.y + Random.Range (rango_min_height, rango_max_height), 0), mine2.transform.rotation) as GameObject;				
					Global_var.total_minas++;
				}
				break;
			}


		}		
	}

}
