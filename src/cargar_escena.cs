/*
 * Loads scenes by name, either at once or after a one-second delay run as a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class cargar_escena : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {
        
    }

    public void carga_escena(string nombre_escena)
    {
        SceneManager.LoadScene(nombre_escena);
    }

    /// <summary>
    /// WaitForSeconds counts scaled time, so while Time.timeScale is 0 this delay never finishes.
    /// </summary>
    IEnumerator cargar_escena_sonido(string nombre_escena)
    {
        yield return new WaitForSeconds(1);
        SceneManager.LoadScene(nombre_escena);
    }

    public void carga_escena_sonido(string nombre_escena)
    {
        StartCoroutine(cargar_escena_sonido(nombre_escena));
    }
}
