/*
 * Builds the ship upgrade shop: it reads the saved money and the level (0 to 5) of five upgrades
 * from PlayerPrefs, then shows that state on screen. Start loads everything and calls the five
 * cargar_datos_* loaders. Each loader turns on one indicator per level owned, plus the matching
 * ship parts for handling, engine and fuel. It shows the price of the next level and hides the buy
 * button when the upgrade is maxed or cannot be paid for. The compra_* scripts call these public
 * loaders again after a purchase, and Update re-reads the money every frame to keep the label and
 * buttons current.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class cargar_datos_nave : MonoBehaviour
{

    //DINERO
    public Text dinero_text;
    /// <summary>
    /// Cached copy of the saved "dinero" value, set in Start and again on every Update; all the
    /// affordability checks compare prices against this copy, not against PlayerPrefs directly.
    /// </summary>
    private int dinero;


    //PODERES HANDLING
    public GameObject handling1;
    public GameObject handling2;
    public GameObject handling3;
    public GameObject handling4;
    public GameObject handling5;
    public GameObject boton_compra_handling;
    public Text handling_next_text;
    public GameObject handling_texto_siguiente;
    private int handling_next;
    private int handling_puntos;

    //PODERES FUEL
    public GameObject fuel1;
    public GameObject fuel2;
    public GameObject fuel3;
    public GameObject fuel4;
    public GameObject fuel5;
    public GameObject boton_compra_fuel;
    public Text fuel_next_text;
    public GameObject fuel_texto_siguiente;
    private int fuel_next;
    private int fuel_puntos;

    //PODERES ENGINE
    public GameObject engine1;
    public GameObject engine2;
    public GameObject engine3;
    public GameObject engine4;
    public GameObject engine5;
    public GameObject boton_compra_engine;
    public Text engine_next_text;
    public GameObject engine_texto_siguiente;
    private int engine_next;
    private int engine_puntos;


    //PODERES CONSUMO TURBO
    public GameObject consumo1;
    public GameObject consumo2;
    public GameObject consumo3;
    public GameObject consumo4;
    public GameObject consumo5;
    public GameObject boton_compra_consumo;
    public Text consumo_next_text;
    public GameObject consumo_texto_siguiente;
    private int consumo_next;
    private int consumo_puntos;

    //PODERES DURABILIDAD
    public GameObject durabilidad;
    public GameObject durabilidad2;
    public GameObject durabilidad3;
    public GameObject durabilidad4;
    public GameObject durabilidad5;
    public GameObject boton_compra_durabilidad;
    public Text durabilidad_next_text;
    public GameObject durabilidad_texto_siguiente;
    private int durabilidad_next;
    private int durabilidad_puntos;

    //PRECIOS
    public int next_1;
    public int next_2;
    public int next_3;
    public int next_4;
    public int next_5;

    //PARTES COHETE
    public GameObject obj_handling1_1;
    public GameObject obj_handling1_2;
    public GameObject obj_handling2_1;
    public GameObject obj_handling2_2;
    public GameObject obj_handling3_1;
    public GameObject obj_handling3_2;
    public GameObject obj_handling4_1;
    public GameObject obj_handling4_2;
    public GameObject obj_handling5_1;
    public GameObject obj_handling5_2;

    /// <summary>
    /// Engine parts, also two objects per level, switched on by cargar_datos_engine in the same
    /// pattern as the handling parts.
    /// </summary>
    public GameObject obj_engine1_1;
    public GameObject obj_engine1_2;
    public GameObject obj_engine2_1;
    public GameObject obj_engine2_2;
    public GameObject obj_engine3_1;
    public GameObject obj_engine3_2;
    public GameObject obj_engine4_1;
    public GameObject obj_engine4_2;
    public GameObject obj_engine5_1;
    public GameObject obj_engine5_2;

    /// <summary>
    /// Fuel parts, only one object per level.
    /// </summary>
    public GameObject obj_fuel1;
    public GameObject obj_fuel2;
    public GameObject obj_fuel3;
    public GameObject obj_fuel4;
    public GameObject obj_fuel5;

    private void Start()
    {
        // Puts the time scale back to normal speed, so the scene does not stay paused if an
        // earlier scene left it changed.
        Time.timeScale = 1;
        Debug.Log("INTERSTITICIAL");

        //CARGAMOS DINERO
        dinero = PlayerPrefs.GetInt("dinero");
        dinero_text.text = dinero.ToString();

        //PODERES
        //CARGA HANDLING
        if (Global_var.modo_dificil == 1)
        {
            handling_puntos = PlayerPrefs.GetInt("handling_puntos_dificil");
        }
        else
        {
            handling_puntos = PlayerPrefs.GetInt("handling_puntos");
        }

        //CARGA FUEL
        if (Global_var.modo_dificil == 1)
        {
            fuel_puntos = PlayerPrefs.GetInt("fuel_puntos_dificil");
        }
        else
        {
            fuel_puntos = PlayerPrefs.GetInt("fuel_puntos");
        }

        //CARGA ENGINE
        if (Global_var.modo_dificil == 1)
        {
            engine_puntos = PlayerPrefs.GetInt("engine_puntos_dificil");
        }
        else
        {
            engine_puntos = PlayerPrefs.GetInt("engine_puntos");
        }

        //CARGA CONSUMO TURBO
        if (Global_var.modo_dificil == 1)
        {
            consumo_puntos = PlayerPrefs.GetInt("consumo_puntos_dificil");
        }
        else
        {
            consumo_puntos = PlayerPrefs.GetInt("consumo_puntos");
        }

        //CARGA DURABILIDAD
        if (Global_var.modo_dificil == 1)
        {
            durabilidad_puntos = PlayerPrefs.GetInt("durabilidad_puntos_dificil");
        }
        else
        {
            durabilidad_puntos = PlayerPrefs.GetInt("durabilidad_puntos");
        }

        // Each loader reads its own level again, so it can also be called on its own after a
        // purchase; the reads above only seed the fields before these calls.
        cargar_datos_handling();
        cargar_datos_fuel();
        cargar_datos_engine();
        cargar_datos_consumo();
        cargar_datos_durabilidad();
    }

    //TUNNEO COHETE-TIENDA!!!!

    //FUNCIONES DURABILIDAD

    public void cargar_datos_durabilidad()
    {
        //CARGA DURABILIDAD
        if (Global_var.modo_dificil == 1)
        {
            durabilidad_puntos = PlayerPrefs.GetInt("durabilidad_puntos_dificil");
        }
        else
        {
            durabilidad_puntos = PlayerPrefs.GetInt("durabilidad_puntos");
        }

        // Each case switches on the first N indicators and chooses the price of level N+1. For
        // example, level 2 turns on durabilidad and durabilidad2 and sets the next price to
        // next_3. The indicators are only ever switched on here, so they must start inactive. A
        // stored level outside 0–5 matches no case and leaves durabilidad_next as it was.
        switch (durabilidad_puntos)
        {
            case 0:
                durabilidad_next = next_1;
                break;
            case 1:
                durabilidad.SetActive(true);
                durabilidad_next = next_2;
                break;
            case 2:
                durabilidad.SetActive(true);
                durabilidad2.SetActive(true);
                durabilidad_next = next_3;
                break;
            case 3:
                durabilidad.SetActive(true);
                durabilidad2.SetActive(true);
                durabilidad3.SetActive(true);
                durabilidad_next = next_4;
                break;
            case 4:
                durabilidad.SetActive(true);
                durabilidad2.SetActive(true);
                durabilidad3.SetActive(true);
                durabilidad4.SetActive(true);
                durabilidad_next = next_5;
                break;
            // At the top level no next price is assigned; instead the caption and the buy button
            // are hidden.
            case 5:
                durabilidad.SetActive(true);
                durabilidad2.SetActive(true);
                durabilidad3.SetActive(true);
                durabilidad4.SetActive(true);
                durabilidad5.SetActive(true);

                durabilidad_texto_siguiente.SetActive(false);
                boton_compra_durabilidad.SetActive(false);
                break;
        }
        // When the upgrade is maxed the price label is emptied; for any other level it shows the
        // next price.
        if (durabilidad_puntos == 5)
        {
            durabilidad_next_text.text = String.Empty;
        }
        else
        {
            durabilidad_next_text.text = durabilidad_next.ToString();
        }

        // Hides the button when the cached money is below the next price. For example, with 150
        // money and a next price of 200, the button is hidden. The button is never switched back
        // on here.
        if (dinero < durabilidad_next || durabilidad_puntos == 5)
        {
            boton_compra_durabilidad.SetActive(false);
        }
    }

    //FUNCIONES CONSUMO TURBO
    public void cargar_datos_consumo()
    {
        //CARGA CONSUMO TURBO
        if (Global_var.modo_dificil == 1)
        {
            consumo_puntos = PlayerPrefs.GetInt("consumo_puntos_dificil");
        }
        else
        {
            consumo_puntos = PlayerPrefs.GetInt("consumo_puntos");
        }

        switch (consumo_puntos)
        {
            case 0:
                consumo_next = next_1;
                break;
            case 1:
                consumo1.SetActive(true);
                consumo_next = next_2;
                break;
            case 2:
                consumo1.SetActive(true);
                consumo2.SetActive(true);
                consumo_next = next_3;
                break;
            case 3:
                consumo1.SetActive(true);
                consumo2.SetActive(true);
                consumo3.SetActive(true);
                consumo_next = next_4;
                break;
            case 4:
                consumo1.SetActive(true);
                consumo2.SetActive(true);
                consumo3.SetActive(true);
                consumo4.SetActive(true);
                consumo_next = next_5;
                break;
            case 5:
                consumo1.SetActive(true);
                consumo2.SetActive(true);
                consumo3.SetActive(true);
                consumo4.SetActive(true);
                consumo5.SetActive(true);

                consumo_texto_siguiente.SetActive(false);
                boton_compra_consumo.SetActive(false);
                break;
        }
        if (consumo_puntos == 5)
        {
            consumo_next_text.text = String.Empty;
        }
        else
        {
            consumo_next_text.text = consumo_next.ToString();
        }

        if (dinero < consumo_next || consumo_puntos == 5)
        {
            boton_compra_consumo.SetActive(false);
        }
    }

    //FUNCIONES ENGINE
    public void cargar_datos_engine()
    {
        //CARGA ENGINE
        if (Global_var.modo_dificil == 1)
        {
            engine_puntos = PlayerPrefs.GetInt("engine_puntos_dificil");
        }
        else
        {
            engine_puntos = PlayerPrefs.GetInt("engine_puntos");
        }

        switch (engine_puntos)
        {
            case 0:
                engine_next = next_1;
                break;
            case 1:
                engine1.SetActive(true);
                engine_next = next_2;

                obj_engine1_1.SetActive(true);
                obj_engine1_2.SetActive(true);
                break;
            case 2:
                engine1.SetActive(true);
                engine2.SetActive(true);
                engine_next = next_3;

                obj_engine1_1.SetActive(true);
                obj_engine1_2.SetActive(true);
                obj_engine2_1.SetActive(true);
                obj_engine2_2.SetActive(true);
                break;
            case 3:
                engine1.SetActive(true);
                engine2.SetActive(true);
                engine3.SetActive(true);
                engine_next = next_4;

                obj_engine1_1.SetActive(true);
                obj_engine1_2.SetActive(true);
                obj_engine2_1.SetActive(true);
                obj_engine2_2.SetActive(true);
                obj_engine3_1.SetActive(true);
                obj_engine3_2.SetActive(true);
                break;
            case 4:
                engine1.SetActive(true);
                engine2.SetActive(true);
                engine3.SetActive(true);
                engine4.SetActive(true);
                engine_next = next_5;

                obj_engine1_1.SetActive(true);
                obj_engine1_2.SetActive(true);
                obj_engine2_1.SetActive(true);
                obj_engine2_2.SetActive(true);
                obj_engine3_1.SetActive(true);
                obj_engine3_2.SetActive(true);
                obj_engine4_1.SetActive(true);
                obj_engine4_2.SetActive(true);
                break;
            case 5:
                engine1.SetActive(true);
                engine2.SetActive(true);
                engine3.SetActive(true);
                engine4.SetActive(true);
                engine5.SetActive(true);

                engine_texto_siguiente.SetActive(false);
                boton_compra_engine.SetActive(false);

                obj_engine1_1.SetActive(true);
                obj_engine1_2.SetActive(true);
                obj_engine2_1.SetActive(true);
                obj_engine2_2.SetActive(true);
                obj_engine3_1.SetActive(true);
                obj_engine3_2.SetActive(true);
                obj_engine4_1.SetActive(true);
                obj_engine4_2.SetActive(true);
                obj_engine5_1.SetActive(true);
                obj_engine5_2.SetActive(true);
                break;
        }
        if (engine_puntos == 5)
        {
            engine_next_text.text = String.Empty;
        }
        else
        {
            engine_next_text.text = engine_next.ToString();
        }

        if (dinero < engine_next || engine_puntos == 5)
        {
            boton_compra_engine.SetActive(false);
        }
    }

    //FUNCIONES FUEL
    public void cargar_datos_fuel()
    {
        //CARGA FUEL
        if (Global_var.modo_dificil == 1)
        {
            fuel_puntos = PlayerPrefs.GetInt("fuel_puntos_dificil");
        }
        else
        {
            fuel_puntos = PlayerPrefs.GetInt("fuel_puntos");
        }

        switch (fuel_puntos)
        {
            case 0:
                fuel_next = next_1;
                break;
            case 1:
                fuel1.SetActive(true);
                fuel_next = next_2;
                obj_fuel1.SetActive(true);
                break;
            case 2:
                fuel1.SetActive(true);
                fuel2.SetActive(true);
                fuel_next = next_3;
                obj_fuel1.SetActive(true);
                obj_fuel2.SetActive(true);
                break;
            case 3:
                fuel1.SetActive(true);
                fuel2.SetActive(true);
                fuel3.SetActive(true);
                fuel_next = next_4;
                obj_fuel1.SetActive(true);
                obj_fuel2.SetActive(true);
                obj_fuel3.SetActive(true);
                break;
            case 4:
                fuel1.SetActive(true);
                fuel2.SetActive(true);
                fuel3.SetActive(true);
                fuel4.SetActive(true);
                fuel_next = next_5;
                obj_fuel1.SetActive(true);
                obj_fuel2.SetActive(true);
                obj_fuel3.SetActive(true);
                obj_fuel4.SetActive(true);
                break;
            case 5:
                fuel1.SetActive(true);
                fuel2.SetActive(true);
                fuel3.SetActive(true);
                fuel4.SetActive(true);
                fuel5.SetActive(true);

                fuel_texto_siguiente.SetActive(false);
                boton_compra_fuel.SetActive(false);
                obj_fuel1.SetActive(true);
                obj_fuel2.SetActive(true);
                obj_fuel3.SetActive(true);
                obj_fuel4.SetActive(true);
                obj_fuel5.SetActive(true);
                break;
        }
        if (fuel_puntos == 5)
        {
            fuel_next_text.text = String.Empty;
        }
        else
        {
            fuel_next_text.text = fuel_next.ToString();
        }

        if (dinero < fuel_next || fuel_puntos == 5)
        {
            boton_compra_fuel.SetActive(false);
        }
    }

    //FUNCIONES HANDLING
    public void cargar_datos_handling()
    {
        //CARGA HANDLING
        if (Global_var.modo_dificil == 1)
        {
            handling_puntos = PlayerPrefs.GetInt("handling_puntos_dificil");
        }
        else
        {
            handling_puntos = PlayerPrefs.GetInt("handling_puntos");
        }

        switch (handling_puntos)
        {
            case 0:
                handling_next = next_1;
                break;
            case 1:
                handling1.SetActive(true);
                handling_next = next_2;
                obj_handling1_1.SetActive(true);
                obj_handling1_2.SetActive(true);
                break;
            case 2:
                handling1.SetActive(true);
                handling2.SetActive(true);
                handling_next = next_3;
                obj_handling1_1.SetActive(true);
                obj_handling1_2.SetActive(true);
                obj_handling2_1.SetActive(true);
                obj_handling2_2.SetActive(true);
                break;
            case 3:
                handling1.SetActive(true);
                handling2.SetActive(true);
                handling3.SetActive(true);
                handling_next = next_4;
                obj_handling1_1.SetActive(true);
                obj_handling1_2.SetActive(true);
                obj_handling2_1.SetActive(true);
                obj_handling2_2.SetActive(true);
                obj_handling3_1.SetActive(true);
                obj_handling3_2.SetActive(true);
                break;
            case 4:
                handling1.SetActive(true);
                handling2.SetActive(true);
                handling3.SetActive(true);
                handling4.SetActive(true);
                handling_next = next_5;
                obj_handling1_1.SetActive(true);
                obj_handling1_2.SetActive(true);
                obj_handling2_1.SetActive(true);
                obj_handling2_2.SetActive(true);
                obj_handling3_1.SetActive(true);
                obj_handling3_2.SetActive(true);
                obj_handling4_1.SetActive(true);
                obj_handling4_2.SetActive(true);
                break;
            case 5:
                handling1.SetActive(true);
                handling2.SetActive(true);
                handling3.SetActive(true);
                handling4.SetActive(true);
                handling5.SetActive(true);

                obj_handling1_1.SetActive(true);
                obj_handling1_2.SetActive(true);
                obj_handling2_1.SetActive(true);
                obj_handling2_2.SetActive(true);
                obj_handling3_1.SetActive(true);
                obj_handling3_2.SetActive(true);
                obj_handling4_1.SetActive(true);
                obj_handling4_2.SetActive(true);
                obj_handling5_1.SetActive(true);
                obj_handling5_2.SetActive(true);

                handling_texto_siguiente.SetActive(false);
                boton_compra_handling.SetActive(false);
                break;
        }
        if (handling_puntos == 5)
        {
            handling_next_text.text = String.Empty;
        }
        else
        {
            handling_next_text.text = handling_next.ToString();
        }

        if (dinero < handling_next || handling_puntos == 5)
        {
            boton_compra_handling.SetActive(false);
        }
    }

    /// <summary>
    /// Re-reads the money from PlayerPrefs every frame, so a purchase made by another script shows
    /// up here without any direct call to this class.
    /// </summary>
    void Update()
    {
        //ACTUALIZAMOS EL DINERO

        dinero = PlayerPrefs.GetInt("dinero");
        dinero_text.text = dinero.ToString();

        // These checks use the price and level cached by the last loader call. They only hide
        // buttons; a button hidden here stays hidden until something else switches it back on.
        if (dinero < handling_next || handling_puntos == 5)
        {
            boton_compra_handling.SetActive(false);
        }

        if (dinero < fuel_next || fuel_puntos == 5)
        {
            boton_compra_fuel.SetActive(false);
        }

        if (dinero < engine_next || engine_puntos == 5)
        {
            boton_compra_engine.SetActive(false);
        }

        if (dinero < consumo_next || consumo_puntos == 5)
        {
            boton_compra_consumo.SetActive(false);
        }

        if (dinero < durabilidad_next || durabilidad_puntos == 5)
        {
            boton_compra_durabilidad.SetActive(false);
        }
    }
}
