using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Buys one fuel level in the same way as compra_consumo, using the fuel keys for the current mode.
/// After saving, it calls cargar_datos_fuel, which shows one more indicator and one more fuel part
/// on the ship.
/// </summary>
public class compra_fuel : MonoBehaviour
{

    cargar_datos_nave scpt_cargar_datos_nave;

    private int dinero;
    public GameObject obj_contenedor_cagar_datos_nave;

    void Start()
    {

    }

    void Update()
    {

    }

    public void comprar_fuel()
    {
        dinero = PlayerPrefs.GetInt("dinero");

        scpt_cargar_datos_nave = obj_contenedor_cagar_datos_nave.GetComponent<cargar_datos_nave>();

        int temp_puntos;
        if (Global_var.modo_dificil == 1)
        {
            temp_puntos = PlayerPrefs.GetInt("fuel_puntos_dificil");
        }
        else
        {
            temp_puntos = PlayerPrefs.GetInt("fuel_puntos");
        }
        
        // For example, at level 4 with 1000 money and next_5 at 600, fuel becomes 5 and 400 money
        // is saved. The loader then empties the price label and hides the buy button.
        switch (temp_puntos)
        {
            case 0:
                dinero = dinero - scpt_cargar_datos_nave.next_1;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("fuel_puntos_dificil", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("fuel_puntos", 1);
                }
                break;
            case 1:
                dinero = dinero - scpt_cargar_datos_nave.next_2;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("fuel_puntos_dificil", 2);
                }
                else
                {
                    PlayerPrefs.SetInt("fuel_puntos", 2);
                }
                break;
            case 2:
                dinero = dinero - scpt_cargar_datos_nave.next_3;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("fuel_puntos_dificil", 3);
                }
                else
                {
                    PlayerPrefs.SetInt("fuel_puntos", 3);
                }
                break;
            case 3:
                dinero = dinero - scpt_cargar_datos_nave.next_4;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("fuel_puntos_dificil", 4);
                }
                else
                {
                    PlayerPrefs.SetInt("fuel_puntos", 4);
                }
                break;
            case 4:
                dinero = dinero - scpt_cargar_datos_nave.next_5;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("fuel_puntos_dificil", 5);
                }
                else
                {
                    PlayerPrefs.SetInt("fuel_puntos", 5);
                }
                break;
        }
        // Saving both values before the loader call matters because cargar_datos_fuel reads the
        // level back from PlayerPrefs, not from this script.
        PlayerPrefs.SetInt("dinero", dinero);
        scpt_cargar_datos_nave.cargar_datos_fuel();
    }
}
