/*
 * Sets the difficulty-select labels by language at Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class traducir_seleccion_modo : MonoBehaviour {

	public Text titulo;
	public Text normal_mode;
	public Text hard_mode;
	// Use this for initialization
	void Start () {

		// Puts the time scale back to normal speed on entering this scene, so time-driven updates
		// run at full rate.
		Time.timeScale = 1.0f;
		if (PlayerPrefs.GetInt ("idioma") == 1) {
			titulo.text = "Selecciona\nDificultad";
			normal_mode.text = "Normal";
			hard_mode.text = "Difícil";
		} else {
			titulo.text = "Select\nDifficulty";
			normal_mode.text = "Normal";
			hard_mode.text = "Difficult";
		}

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
