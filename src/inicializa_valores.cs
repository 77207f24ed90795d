/*
 * Startup scene logic. It stores the language in PlayerPrefs, seeds every missing progress key
 * with 0, and after five seconds loads the mode-selection scene. The translation scripts read
 * idioma, where 1 means Spanish and anything else means English.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class inicializa_valores : MonoBehaviour {

	float tiempo;
	// Use this for initialization
	void Start () {

		// Rewritten on every launch from the device language, so it always follows the system
		// setting rather than a stored choice.
		if (Application.systemLanguage == SystemLanguage.Spanish)
		{
			Debug.Log("2");
			PlayerPrefs.SetInt("idioma",1);
		}else{
			Debug.Log("3");
			PlayerPrefs.SetInt("idioma",2);
		}
		tiempo=0;
		// Each key is written only when absent, so stored values survive restarts. Normal and hard
		// mode use separate keys.
		if (!PlayerPrefs.HasKey ("dinero")) {
			PlayerPrefs.SetInt ("dinero", 0);
		}
		if (!PlayerPrefs.HasKey ("dinero_partida")) {
			PlayerPrefs.SetInt ("dinero_partida", 0);
		}
		if (!PlayerPrefs.HasKey ("handling_puntos")) {
			PlayerPrefs.SetInt ("handling_puntos", 0);
		}
		if (!PlayerPrefs.HasKey ("fuel_puntos")) {
			PlayerPrefs.SetInt ("fuel_puntos", 0);
		}
		if (!PlayerPrefs.HasKey ("engine_puntos")) {
			PlayerPrefs.SetInt ("engine_puntos", 0);
		}
		if (!PlayerPrefs.HasKey ("consumo_puntos")) {
			PlayerPrefs.SetInt ("consumo_puntos", 0);
		}
		if (!PlayerPrefs.HasKey ("durabilidad_puntos")) {
			PlayerPrefs.SetInt ("durabilidad_puntos", 0);
		}
		if (!PlayerPrefs.HasKey ("record")) {
			PlayerPrefs.SetInt ("record", 0);
		}
		if (!PlayerPrefs.HasKey ("record_posicion")) {
			PlayerPrefs.SetInt ("record_posicion", 0);
		}
		if (!PlayerPrefs.HasKey ("modo_dificil_desbloqueado")) {
			PlayerPrefs.SetInt ("modo_dificil_desbloqueado", 0);
		}
		if (!PlayerPrefs.HasKey ("handling_puntos_dificil")) {
			PlayerPrefs.SetInt ("handling_puntos_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("fuel_puntos_dificil")) {
			PlayerPrefs.SetInt ("fuel_puntos_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("engine_puntos_dificil")) {
			PlayerPrefs.SetInt ("engine_puntos_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("consumo_puntos_dificil")) {
			PlayerPrefs.SetInt ("consumo_puntos_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("durabilidad_puntos_dificil")) {
			PlayerPrefs.SetInt ("durabilidad_puntos_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("record_dificil")) {
			PlayerPrefs.SetInt ("record_dificil", 0);
		}
		if (!PlayerPrefs.HasKey ("record_posicion_dificil")) {
			PlayerPrefs.SetInt ("record_posicion_dificil", 0);
		}
			
	}
	
	// Update is called once per frame
	void Update () {
		tiempo+=Time.deltaTime;
		// Frame time adds up here; after more than 5 seconds, the scene switches.
		if (tiempo>5) {
			SceneManager.LoadScene("seleccion_modo");
		}
	}
}
