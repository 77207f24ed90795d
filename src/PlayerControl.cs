using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The rocket. It takes the five hangar upgrades of the mode in play, climbs while the screen is
/// held and fuel is left, moves sideways with the tilt, and ends the run when the lives or the fuel
/// run out.
/// </summary>
public class PlayerControl : MonoBehaviour 
{
	public float Thrust;
	public float velocidad;
	public float posicion;
	public int dinero_por_pack;

	//HUD
	public Text texto_dinero;
	public Text texto_distancia;
	public Text texto_vida;
	public Text texto_velocidad;
	public Text texto_combustible;

	//FIN DE PARTIDA
	public GameObject panel_fin;
	public GameObject panel_destruido;
	public GameObject panel_sin_combustible;
	public Text dinero_ganado;
	public GameObject nuevo_record;

	private float deposito;
	private float combustible;
	private float consumo;
	private int vidas;
	private int vidas_max;
	private float velocidad_lateral;
	private float altura_inicial;
	private float posicion_maxima;
	private float turbo;
	private int dinero_partida;
	private int record;
	private int record_posicion;
	private bool record_avisado;
	private bool terminada;

	// Use this for initialization
	void Start () 
	{
		// Time is still stopped when the run before ended, as on "play again".
		Time.timeScale = 1;

		//MEJORAS DEL HANGAR
		Thrust += PlayerPrefs.GetInt(clave_modo("engine_puntos"));
		deposito = 100 + 20 * PlayerPrefs.GetInt(clave_modo("fuel_puntos"));
		combustible = deposito;
		consumo = 5 - 0.5f * PlayerPrefs.GetInt(clave_modo("consumo_puntos"));
		vidas_max = 3 + PlayerPrefs.GetInt(clave_modo("durabilidad_puntos"));
		vidas = vidas_max;
		velocidad_lateral = 5 + PlayerPrefs.GetInt(clave_modo("handling_puntos"));

		record = PlayerPrefs.GetInt(clave_modo("record"));
		record_posicion = PlayerPrefs.GetInt(clave_modo("record_posicion"));
		altura_inicial = transform.position.y;
		posicion = altura_inicial;
		posicion_maxima = posicion;

		//NUEVA PARTIDA
		Global_var.total_nubes_arriba = 0;
		Global_var.total_nubes_abajo = 0;
		Global_var.total_minas = 0;
		Global_var.total_latas_gasofa = 0;
		Global_var.total_items_reparacion = 0;
		Global_var.total_potenciador = 0;
		Global_var.total_packs_dinero = 0;
		dinero_partida = 0;
	}

	// Update is called once per frame
	void Update () 
	{
		if(terminada)
		{
			return;
		}
		float tope = Thrust * 0.6f;
		if(turbo > 0)
		{
			// The turbo burns no fuel.
			turbo -= Time.deltaTime;
			velocidad = tope + 3;
		}
		else if(Input.touchCount > 0 && combustible > 0)
		{
			velocidad = Mathf.Min(velocidad + Thrust / 5 * Time.deltaTime, tope);
			combustible = Mathf.Max(combustible - consumo * Time.deltaTime, 0);
		}
		else
		{
			velocidad = Mathf.Max(velocidad - 5 * Time.deltaTime, -10);
		}

		// The rocket never sinks below the launch base.
		Vector3 pos = transform.position;
		pos.x += Input.acceleration.x * velocidad_lateral * Time.deltaTime;
		pos.y = Mathf.Max(pos.y + velocidad * Time.deltaTime, altura_inicial);
		transform.position = pos;
		posicion = pos.y;
		posicion_maxima = Mathf.Max(posicion_maxima, posicion);
		// Resting on the base, the rocket does not fall.
		if(posicion == altura_inicial)
		{
			velocidad = Mathf.Max(velocidad, 0);
		}

		if(!record_avisado && record_posicion > 0 && posicion > record_posicion)
		{
			record_avisado = true;
			nuevo_record.SetActive(true);
		}

		mostrar_hud();

		if(combustible <= 0 && velocidad <= 0)
		{
			fin_partida(panel_sin_combustible);
		}
	}

	void mostrar_hud()
	{
		texto_dinero.text = dinero_partida.ToString();
		texto_distancia.text = Mathf.RoundToInt(posicion).ToString();
		texto_vida.text = vidas.ToString();
		texto_velocidad.text = Mathf.RoundToInt(velocidad).ToString();
		texto_combustible.text = Mathf.RoundToInt(combustible).ToString();
	}

	public void impacto_en_cohete()
	{
		vidas--;
		if(vidas <= 0)
		{
			fin_partida(panel_destruido);
		}
	}

	public void reparar_cohete()
	{
		vidas = vidas_max;
	}

	public void recarga_gasofa()
	{
		combustible = deposito;
	}

	public void activa_turbo()
	{
		turbo = 3f;
	}

	/// <summary>
	/// The coins are saved at once, so they are kept however the run ends.
	/// </summary>
	public void dinero_a_cohete()
	{
		dinero_partida += dinero_por_pack;
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + dinero_por_pack);
		PlayerPrefs.SetInt("dinero_partida", dinero_partida);
	}

	void fin_partida(GameObject panel)
	{
		if(terminada)
		{
			return;
		}
		terminada = true;
		Time.timeScale = 0;
		panel_fin.SetActive(true);
		panel.SetActive(true);
		dinero_ganado.text = dinero_partida.ToString();
		// The HUD shows the values that the run ended with.
		mostrar_hud();

		// Saved as detecta_final saves the finish: the score is the highest point of the run times 20.
		int puntos = Mathf.RoundToInt(posicion_maxima * 20f);
		if(puntos > record)
		{
			PlayerPrefs.SetInt(clave_modo("record"), puntos);
			PlayerPrefs.SetInt(clave_modo("record_posicion"), Mathf.RoundToInt(posicion_maxima));
		}
	}

	// Hard mode keeps its own keys, ending in "_dificil".
	string clave_modo(string clave)
	{
		if(Global_var.modo_dificil == 1)
		{
			return clave + "_dificil";
		}
		return clave;
	}
}
