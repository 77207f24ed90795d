using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Buys one engine level in the same way as compra_consumo, using the engine keys for the current
/// mode. After saving, it calls cargar_datos_engine, which also switches on the two ship parts of
/// the new level.
/// </summary>
public class compra_engine : MonoBehaviour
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

    public void comprar_engine()
    {
        dinero = PlayerPrefs.GetInt("dinero");

        scpt_cargar_datos_nave = obj_contenedor_cagar_datos_nave.GetComponent<cargar_datos_nave>();

        int temp_puntos;
        if (Global_var.modo_dificil == 1)
        {
            temp_puntos = PlayerPrefs.GetInt("engine_puntos_dificil");
        }
        else
        {
            temp_puntos = PlayerPrefs.GetInt("engine_puntos");
        }
        
        // Level k costs next_(k+1); for example, going from 0 to 1 charges next_1. A saved level
        // of 5 matches no case, so money and level stay the same.
        switch (temp_puntos)
        {
            case 0:
                dinero = dinero - scpt_cargar_datos_nave.next_1;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("engine_puntos_dificil", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("engine_puntos", 1);
                }
                break;
            case 1:
                dinero = dinero - scpt_cargar_datos_nave.next_2;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("engine_puntos_dificil", 2);
                }
                else
                {
                    PlayerPrefs.SetInt("engine_puntos", 2);
                }
                break;
            case 2:
                dinero = dinero - scpt_cargar_datos_nave.next_3;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("engine_puntos_dificil", 3);
                }
                else
                {
                    PlayerPrefs.SetInt("engine_puntos", 3);
                }
                break;
            case 3:
                dinero = dinero - scpt_cargar_datos_nave.next_4;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("engine_puntos_dificil", 4);
                }
                else
                {
                    PlayerPrefs.SetInt("engine_puntos", 4);
                }
                break;
            case 4:
                dinero = dinero - scpt_cargar_datos_nave.next_5;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("engine_puntos_dificil", 5);
                }
                else
                {
                    PlayerPrefs.SetInt("engine_puntos", 5);
                }
                break;
        }
        // The money total is saved even when no case matched, and in that case it is written back
        // unchanged. The loader then redraws the engine row from the stored level.
        PlayerPrefs.SetInt("dinero", dinero);
        scpt_cargar_datos_nave.cargar_datos_engine();
    }
}
