using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Buys one turbo consumption level. It reads the money and the saved level for the current mode,
/// charges the price from the shop's next_1..next_5 fields, and saves the new level and money. Then
/// it asks cargar_datos_nave to redraw that row.
/// </summary>
public class compra_consumo : MonoBehaviour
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

    public void comprar_consumo()
    {
        dinero = PlayerPrefs.GetInt("dinero");

        // The shop component is looked up again on each purchase, so
        // obj_contenedor_cagar_datos_nave must hold a cargar_datos_nave.
        scpt_cargar_datos_nave = obj_contenedor_cagar_datos_nave.GetComponent<cargar_datos_nave>();

        int temp_puntos;
        if (Global_var.modo_dificil == 1)
        {
            temp_puntos = PlayerPrefs.GetInt("consumo_puntos_dificil");
        }
        else
        {
            temp_puntos = PlayerPrefs.GetInt("consumo_puntos");
        }
        
        // Level k costs next_(k+1). For example, at level 2 with 500 money and next_3 at 200, the
        // level becomes 3 and 300 money is saved. At level 5, or any other value, no case matches
        // and nothing is charged.
        switch (temp_puntos)
        {
            case 0:
                dinero = dinero - scpt_cargar_datos_nave.next_1;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("consumo_puntos_dificil", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("consumo_puntos", 1);
                }
                break;
            case 1:
                dinero = dinero - scpt_cargar_datos_nave.next_2;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("consumo_puntos_dificil", 2);
                }
                else
                {
                    PlayerPrefs.SetInt("consumo_puntos", 2);
                }
                break;
            case 2:
                dinero = dinero - scpt_cargar_datos_nave.next_3;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("consumo_puntos_dificil", 3);
                }
                else
                {
                    PlayerPrefs.SetInt("consumo_puntos", 3);
                }
                break;
            case 3:
                dinero = dinero - scpt_cargar_datos_nave.next_4;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("consumo_puntos_dificil", 4);
                }
                else
                {
                    PlayerPrefs.SetInt("consumo_puntos", 4);
                }
                break;
            case 4:
                dinero = dinero - scpt_cargar_datos_nave.next_5;
                if (Global_var.modo_dificil == 1)
                {
                    PlayerPrefs.SetInt("consumo_puntos_dificil", 5);
                }
                else
                {
                    PlayerPrefs.SetInt("consumo_puntos", 5);
                }
                break;
        }
        // The money is written after the level, and both are saved before the redraw, so the
        // loader reads the new level. Its button check still uses the shop's cached money until
        // its next Update.
        PlayerPrefs.SetInt("dinero", dinero);
        scpt_cargar_datos_nave.cargar_datos_consumo();
    }
}
