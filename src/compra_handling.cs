/*
 * Buys one handling upgrade level. It reads the saved money and the current handling level for the
 * active difficulty from PlayerPrefs, charges the price that cargar_datos_nave exposes for the
 * next level, and saves the raised level and the new balance. It then asks cargar_datos_nave to
 * reload its handling data. Normal and hard mode keep separate level keys but share one money key.
 */
using UnityEngine;
using UnityEngine.UI;

public class compra_handling : MonoBehaviour 
{
	private cargar_datos_nave scpt_cargar_datos_nave;
	public GameObject obj_contenedor_cagar_datos_nave;
	private int dinero;

	// Use this for initialization
	void Start () 
	{
	
	}
	

	/// <summary>
	/// The component is fetched again on every purchase, so obj_contenedor_cagar_datos_nave must be
	/// assigned and carry cargar_datos_nave by the time a purchase is made.
	/// </summary>
	public void comprar_handling()
	{
		dinero = PlayerPrefs.GetInt("dinero");
		Debug.Log("DINERO EN COMPRA HANDLING=" + dinero);
		scpt_cargar_datos_nave = obj_contenedor_cagar_datos_nave.GetComponent<cargar_datos_nave>();
		int temp_puntos= 0;
		if(Global_var.modo_dificil == 1)
		{
			temp_puntos = PlayerPrefs.GetInt("handling_puntos_dificil");
		}
		else
		{
			temp_puntos = PlayerPrefs.GetInt("handling_puntos");
		}
		// A missing key reads as 0, so a fresh save starts at case 0. Example: at level 2 with 900
		// money, the cost is next_3 and the level is saved as 3. At level 5 or any value not
		// listed, no case runs and the unchanged balance is saved again.
		switch(temp_puntos)
		{
			case 0:
				Debug.Log("Cuesta=" + scpt_cargar_datos_nave.next_1);
				dinero = dinero - scpt_cargar_datos_nave.next_1;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("handling_puntos_dificil", 1);
				}
				else
				{
					PlayerPrefs.SetInt("handling_puntos", 1);
				}								
				break;
			case 1:
				Debug.Log("Cuesta=" + scpt_cargar_datos_nave.next_2);
				dinero = dinero - scpt_cargar_datos_nave.next_2;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("handling_puntos_dificil", 2);
				}
				else
				{
					PlayerPrefs.SetInt("handling_puntos", 2);
				}								
				break;
			case 2:
				Debug.Log("Cuesta=" + scpt_cargar_datos_nave.next_3);
				dinero = dinero - scpt_cargar_datos_nave.next_3;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("handling_puntos_dificil", 3);
				}
				else
				{
					PlayerPrefs.SetInt("handling_puntos", 3);
				}								
				break;
			case 3:
				Debug.Log("Cuesta=" + scpt_cargar_datos_nave.next_4);
				dinero = dinero - scpt_cargar_datos_nave.next_4;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("handling_puntos_dificil", 4);
				}
				else
				{
					PlayerPrefs.SetInt("handling_puntos", 4);
				}								
				break;
			case 4:
				Debug.Log("Cuesta=" + scpt_cargar_datos_nave.next_5);
				dinero = dinero - scpt_cargar_datos_nave.next_5;
				if(Global_var.modo_dificil == 1)
				{
					PlayerPrefs.SetInt("handling_puntos_dificil", 5);
				}
				else
				{
					PlayerPrefs.SetInt("handling_puntos", 5);
				}								
				break;
		}
		Debug.Log("Dinero Resultante=" + dinero);
		PlayerPrefs.SetInt("dinero", dinero);
		scpt_cargar_datos_nave.cargar_datos_handling();
	}

	// Update is called once per frame
	void Update () 
	{
	}
}
