/*
 * Spawns waves of obstacles around the rocket that shares this GameObject. Each frame, Update
 * picks a spawn interval and a wave size from the rocket's speed, its height and the difficulty.
 * When the timer passes the interval, instancia_aviones spawns that many obstacles. For each one
 * it picks a side at random and a kind from the rocket's height relative to LimiteEspacio, then
 * loads the prefab from Resources by name.
 */
using UnityEngine;

public class generar_aviones : MonoBehaviour 
{
	/// <summary>
	/// Update overwrites this and tiempo_generacion every frame, so values set in the Inspector do
	/// not last.
	/// </summary>
	public int bloque_obstaculos;
	public float tiempo_generacion;
	private float tiempo;
	private PlayerControl control_cohete;
	public Transform LimiteEspacio;

	void Start () 
	{
		// Starting above every interval Update can pick (4 at most) makes the first wave spawn on
		// the first frame.
		tiempo = 6f;
		// PlayerControl is read from this same GameObject, so every spawn offset below is measured
		// from the rocket's own position.
		control_cohete = gameObject.GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		tiempo += Time.deltaTime;

		// Faster rockets get shorter intervals, and hard mode gets bigger waves. Example: at speed
		// 5, hard mode spawns a wave of 10 every 3 seconds, while normal mode spawns 6.
		if(Global_var.modo_dificil == 1)
		{
			if(control_cohete.velocidad >= 7)
			{
				tiempo_generacion = 2;
				bloque_obstaculos = 12;
			}
			else if(control_cohete.velocidad > 3.5)
			{
				tiempo_generacion = 3;
				bloque_obstaculos = 10;
			}
			else
			{
				tiempo_generacion = 4;
				bloque_obstaculos = 8;
			}
		}
		else
		{
			if(control_cohete.velocidad >= 7)
			{
				tiempo_generacion = 2;
				bloque_obstaculos = 8;
			}
			else if(control_cohete.velocidad > 3.5)
			{
				tiempo_generacion = 3;
				bloque_obstaculos = 6;
			}
			else
			{
				tiempo_generacion = 4;
				bloque_obstaculos = 6;
			}
		}
		// These overrides run after the speed tiers, and the check for heights under 10 runs last.
		// So near the start every wave has 2 obstacles in both modes, and normal mode stays at 4
		// until height 300.
		if((Global_var.modo_dificil == 0)&&(control_cohete.posicion < 300))
		{
			bloque_obstaculos = 4;
		}
		if(control_cohete.posicion < 10)
		{
			bloque_obstaculos = 2;
		}

		// time between enemy spawns
		if(tiempo > tiempo_generacion)
		{
			// Resetting to 0 instead of subtracting the interval drops the overshoot, so waves
			// come slightly more than tiempo_generacion apart.
			tiempo = 0f;
			instancia_aviones();
		}
	}

	private void instancia_aviones()
	{
		bool posicion_inferior = false; 
		bool posicion_media = false;
		bool posicion_superior = false;
		bool izquierda = false;
		bool derecha = false;
		GameObject jet;
		GameObject jet_izquierda;
		GameObject bombardero;
		GameObject bombardero_izquierda;
		GameObject nave_espacial;
		GameObject nave_espacial_izquierda;
		GameObject espacial;
		GameObject espacial_izquierda;
		GameObject asteroid;
		GameObject asteroid_izquierda;

		// Each pass sets exactly one altitude flag, so tipo is always given a value of 1 to 5
		// before the switch.
		int tipo = 0;
		for(int i = 0; i < bloque_obstaculos; i++)
		{
			//We chose where we want to spawn the enemy
			//Depeding on chance
			//Left or right
			if(Random.Range(1,101) >= 50)
			{
				izquierda = true;
				derecha = false;
			}
			else
			{
				derecha = true;
				izquierda = false;
			}

			// Example with LimiteEspacio at y = 400: a height of 350 or less is the low band,
			// above 350 and below 500 is the middle band, and 500 or more is the high band.
			if(control_cohete.posicion <= LimiteEspacio.position.y - 50)
			{
				posicion_inferior = true;
				posicion_superior = false;
				posicion_media = false;
			}
			else if((control_cohete.posicion > LimiteEspacio.position.y - 50) && (control_cohete.posicion < LimiteEspacio.position.y + 100))
			{
				posicion_inferior = false;
				posicion_superior = false;
				posicion_media = true;
			}
			else
			{
				posicion_inferior = false;
				posicion_superior = true;
				posicion_media = false;
			}
			//We select which type of spawn depending on altitude
			if(posicion_inferior)
			{
				tipo = Random.Range(1,3);
			}
			if(posicion_superior)
			{
				tipo = Random.Range(3,6);
			}
			if(posicion_media)
			{
				tipo = Random.Range(1,6);
			}

			switch(tipo)
			{
				// A right-side spawn lands 5 to 10 units to the right and a left-side spawn 5 to
				// 10 units to the left. Vertically it lands 10 to 35 units above while the rocket
				// is under height 10, and from 5 below to 35 above after that.
				case 1:
					//jet
					if(derecha)
					{
						jet = Resources.Load("Jet_derecha") as GameObject;
						if(control_cohete.posicion < 10)
						{
							jet = Instantiate(jet, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(10f,35f), 0), jet.transform.rotation) as GameObject;
						}
						else
						{
							jet = Instantiate(jet, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(-5f,35f), 0), jet.transform.rotation) as GameObject;
						}
					}
					else
					{
						jet_izquierda = Resources.Load("Jet_izquierda") as GameObject;
						if(control_cohete.posicion < 10)
						{
							jet_izquierda = Instantiate(jet_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(10f,35f), 0), jet_izquierda.transform.rotation) as GameObject;
						}
						else
						{
							jet_izquierda = Instantiate(jet_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), jet_izquierda.transform.rotation) as GameObject;
						}
					}
					break;
				case 2:
					// Type 2 gives a jet in the middle band and a bomber otherwise. The high band
					// never draws 2, so bombers appear only in the low band, where half of all
					// spawns are bombers.
					if(posicion_media)
					{
						if(derecha)
						{
							jet = Resources.Load("Jet_derecha") as GameObject;
							if(control_cohete.posicion < 10)
							{
								jet = Instantiate(jet, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(10f,35f), 0), jet.transform.rotation) as GameObject;
							}
							else
							{
								jet = Instantiate(jet, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(-5f,35f), 0), jet.transform.rotation) as GameObject;
							}
						}
						else
						{
							jet_izquierda = Resources.Load("Jet_izquierda") as GameObject;
							if(control_cohete.posicion < 10)
							{
								jet_izquierda = Instantiate(jet_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(10f,35f), 0), jet_izquierda.transform.rotation) as GameObject;
							}
							else
							{
								jet_izquierda = Instantiate(jet_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), jet_izquierda.transform.rotation) as GameObject;
							}
						}
					}
					//bombardero
					else if(derecha)
					{
						bombardero = Resources.Load("bombardero_derecha") as GameObject;
						if(control_cohete.posicion < 10)
						{
							bombardero = Instantiate(bombardero, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(10f,35f), 0), bombardero.transform.rotation) as GameObject;
						}
						else
						{
							bombardero = Instantiate(bombardero, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y + Random.Range(-5f,35f), 0), bombardero.transform.rotation) as GameObject;
						}
					}
					else
					{
						bombardero_izquierda = Resources.Load("bombardero_izquierda") as GameObject;
						if(control_cohete.posicion < 10)
						{
							bombardero_izquierda = Instantiate(bombardero_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(10f,35f), 0), bombardero_izquierda.transform.rotation) as GameObject;
						}
						else
						{
							bombardero_izquierda = Instantiate(bombardero_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), bombardero_izquierda.transform.rotation) as GameObject;
						}
					}
					break;
				// Type 3 splits evenly: draws from 51 to 100 give a drone and draws from 1 to 50
				// give a ship. The space types always use the -5 to 35 vertical range, with no
				// separate case for low heights.
				case 3:
						//drone
					if(Random.Range(1,101) > 50)
					{
						if(derecha)
						{
							espacial = Resources.Load("dron_espacial_derecha") as GameObject;
							espacial = Instantiate(espacial, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y+ Random.Range(-5f,35f), 0), espacial.transform.rotation) as GameObject;
						}
						else
						{
							espacial_izquierda = Resources.Load("dron_espacial_izquierda") as GameObject;
							espacial_izquierda = Instantiate(espacial_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), espacial_izquierda.transform.rotation) as GameObject;
						}
					}
						//nave
					else
					{
						if(derecha)
						{
							nave_espacial = Resources.Load("nave_espacial_derecha") as GameObject;
							nave_espacial = Instantiate(nave_espacial, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y+ Random.Range(-5f,35f), 0), nave_espacial.transform.rotation) as GameObject;
						}
						else
						{
							nave_espacial_izquierda = Resources.Load("nave_espacial_izquierda") as GameObject;
							nave_espacial_izquierda = Instantiate(nave_espacial_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), nave_espacial_izquierda.transform.rotation) as GameObject;
						}
					}
					break;
				// Type 4 is always a drone, so in the high band about half of the spawns are
				// drones (all of type 4 plus half of type 3), a sixth are ships and a third are
				// asteroids.
				case 4:
					//droone
					if(derecha)
					{
						espacial = Resources.Load("dron_espacial_derecha") as GameObject;
						espacial = Instantiate(espacial, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y+ Random.Range(-5f,35f), 0), espacial.transform.rotation) as GameObject;
					}
					else
					{
						espacial_izquierda = Resources.Load("dron_espacial_izquierda") as GameObject;
						espacial_izquierda = Instantiate(espacial_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), espacial_izquierda.transform.rotation) as GameObject;
					}
					break;
				// Type 5 spawns an asteroid. It can come up only in the middle and high bands,
				// where it is a fifth and a third of the draws.
				case 5:
					if(derecha)
					{
						asteroid = Resources.Load("Asteroid_derecho") as GameObject;
						asteroid = Instantiate(asteroid, new Vector3(transform.position.x + Random.Range(5f,10f), transform.position.y+ Random.Range(-5f,35f), 0), asteroid.transform.rotation) as GameObject;
					}
					else
					{
						asteroid_izquierda = Resources.Load("Asteroid_izquierda") as GameObject;
						asteroid_izquierda = Instantiate(asteroid_izquierda, new Vector3(transform.position.x + Random.Range(-10f,-5f), transform.position.y+ Random.Range(-5f,35f), 0), asteroid_izquierda.transform.rotation) as GameObject;
					}
					break;
			}
		}		
	}
}
