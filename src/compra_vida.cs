/*
 * Buys one durability level the same way. The price for the next level (next_1 to next_5, chosen
 * by the current durabilidad level for the active difficulty) is taken from the saved money. The
 * level is raised by one, the money is saved, and cargar_datos_durabilidad is called so the ship
 * data reloads.
 */
using UnityEngine;
using UnityEngine.UI;

public class compra_vida : MonoBehaviour 
{
	private cargar_datos_nave scpt_cargar_datos_nave;
	public GameObject obj_contenedor_cagar_datos_nave;
	private int dinero;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Prices come from the same next_N fields that the handling purchase reads, so as far as this
	/// code goes, both upgrades cost the same at equal levels.
	/// </summary>
	public void comprar_consumo()
	{
		dinero = PlayerPrefs.GetInt("dinero");
		scpt_cargar_datos_nave = obj_contenedor_cagar_datos_nave.GetComponent<cargar_datos_nave>();
		int temp_puntos = 0;
		if(Global_var.modo_dificil == 1)
		{
			temp_puntos = PlayerPrefs.GetInt("durabilidad_puntos_dificil");
		}
		else
		{
			temp_puntos = PlayerPrefs.GetInt("durabilidad_puntos");
		}
		// Example: in normal mode with durabilidad_puntos at 0 and 500 money, next_1 is charged
		// and the key becomes 1. Levels outside 0 to 4 skip every case and leave both values as
		// they were.
		switch(temp_puntos)
		{
			case 0:
				dinero = dinero - scpt_cargar_datos_nave.next_1;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("durabilidad_puntos_dificil", 1);
				}
				else
				{
					PlayerPrefs.SetInt("durabilidad_puntos", 1);
				}								
				break;
			case 1:
				dinero = dinero - scpt_cargar_datos_nave.next_2;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("durabilidad_puntos_dificil", 2);
				}
				else
				{
					PlayerPrefs.SetInt("durabilidad_puntos", 2);
				}								
				break;
			case 2:
				dinero = dinero - scpt_cargar_datos_nave.next_3;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("durabilidad_puntos_dificil", 3);
				}
				else
				{
					PlayerPrefs.SetInt("durabilidad_puntos", 3);
				}								
				break;
			case 3:
				dinero = dinero - scpt_cargar_datos_nave.next_4;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("durabilidad_puntos_dificil", 4);
				}
				else
				{
					PlayerPrefs.SetInt("durabilidad_puntos", 4);
				}								
				break;
			case 4:
				dinero = dinero - scpt_cargar_datos_nave.next_5;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("durabilidad_puntos_dificil", 5);
				}
				else
				{
					PlayerPrefs.SetInt("durabilidad_puntos", 5);
				}								
				break;
		}
		PlayerPrefs.SetInt("dinero", dinero);
		scpt_cargar_datos_nave.cargar_datos_durabilidad();
	}	
}
