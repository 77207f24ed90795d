/*
 * Labels the upgrade screen once at Start: five stat names, their five next-level prefixes and two
 * buttons. The text is Spanish when idioma is 1 and English otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class traducir_menu_ppal : MonoBehaviour {

	public Text texto_handling;
	public Text texto_engine;
	public Text texto_gasofa;
	public Text texto_consumo;
	public Text texto_durabilidad;

	public Text texto_siguiente_hand;
	public Text texto_siguiente_engine;
	public Text texto_siguiente_consumo;
	public Text texto_siguiente_gasofa;
	public Text texto_siguiente_durabilidad;

	public Text bot_jugar;
	public Text bot_select_mode;
	// Use this for initialization
	void Start () {
		// A missing idioma reads as 0 and falls through to English. All twelve Text fields must be
		// assigned.
		if (PlayerPrefs.GetInt ("idioma") == 1) {
			texto_handling.text = "Manejo";
			texto_engine.text = "Motor";
			texto_gasofa.text = "Combustible";
			texto_consumo.text = "Consumo";
			texto_durabilidad.text = "Resistencia";
			texto_siguiente_hand.text = "Sig:";
			texto_siguiente_engine.text = "Sig:";
			texto_siguiente_consumo.text = "Sig:";
			texto_siguiente_gasofa.text = "Sig:";
			texto_siguiente_durabilidad.text = "Sig:";
			bot_jugar.text = "Jugar";
			bot_select_mode.text = "Volver";
		} else {
			texto_handling.text = "Handling";
			texto_engine.text = "Engine";
			texto_gasofa.text = "Fuel";
			texto_consumo.text = "Fuel consumption";
			texto_durabilidad.text = "Durability";
			texto_siguiente_hand.text = "Next:";
			texto_siguiente_engine.text = "Next:";
			texto_siguiente_consumo.text = "Next:";
			texto_siguiente_gasofa.text = "Next:";
			texto_siguiente_durabilidad.text = "Next:";
			bot_jugar.text = "Play";
			bot_select_mode.text = "Back";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
