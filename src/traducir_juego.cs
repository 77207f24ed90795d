/*
 * Sets the in-game HUD and end-screen labels once at Start. They are in Spanish when PlayerPrefs
 * idioma is 1 and in English otherwise. A missing key reads as 0, so it also gives English.
 */
using UnityEngine;
using UnityEngine.UI;

public class traducir_juego : MonoBehaviour {

	public Text coins;
	public Text distancia;
	public Text life;
	public Text speed;
	public Text fuel;
	public Text thurst;

	public Text earned_coins;
	public Text video_monedas_dobles;
	public Text out_of_fuel;
	public Text cohete_destruido;
	public Text nuevo_record;

	public Text victoria_facil;
	public Text victoria_dificil;
	public Text jugar_de_nuevo;

	public Text hangar;
	public Text continuar;
	public Text denuevo;

	// Use this for initialization
	void Start () {

		// Every Text set here is dereferenced, so each must be assigned, or Start throws before
		// the rest of the labels are set.
		if (PlayerPrefs.GetInt ("idioma") == 1) {
			coins.text = "Dinero:";
			distancia.text = "Distancia:";
			life.text = "Vida:";
			speed.text = "Velocidad:";
			fuel.text = "Combustible:";
			thurst.text = "Acelerar";
			earned_coins.text = "Dinero ganado:";
			// \n forces line breaks inside a label, and the two languages break at different
			// places.
			video_monedas_dobles.text = "Ver vídeo\npara doblar\ndinero";
			out_of_fuel.text = "Sin Combustible";
			cohete_destruido.text = "Cohete Destruído";
			nuevo_record.text = "Nuevo Record!";
			victoria_facil.text = "¡Guau, lo has conseguido!\n¿Crees que podrás repetirlo\nen el modo difícil?";
			victoria_dificil.text = "Estooo...hmmm....bien...\n¿Cómo lo has conseguido!!??\nLLama a la NASA y diles\nque eres el mejor piloto\n de la historia!! ;-)\n\nMuchas gracias por jugar\n\nEsperamos que te haya gustado ";
			jugar_de_nuevo.text = "Jugar\nde nuevo";
			continuar.text = "Continuar";
			denuevo.text = "Empezar";
		} else {
			coins.text = "Money:";
			distancia.text = "Distance:";
			life.text = "Life:";
			speed.text = "Speed:";
			fuel.text = "Fuel:";
			thurst.text = "Thrust";
			earned_coins.text = "Earned money:";
			video_monedas_dobles.text = "Watch video\nto double coins";
			out_of_fuel.text = "Out of Fuel";
			cohete_destruido.text = "Rocket Destroyed";
			nuevo_record.text = "New Record!";
			victoria_facil.text = "Wow, you've got it!\nDo you think you\nwill be able\nto repeat it\nin the difficult mode?";
			// The longest label; both versions are split into many short lines with \n.
			victoria_dificil.text = "Sooo...hmmm...well...\nHow did you do it!!??\n\nCall NASA and tell them\nyou are the best pilot ever!! ;-)\n\nThank you for playing,\n\nWe hope you have enjoyed the game.";
			jugar_de_nuevo.text = "Play Again";
			continuar.text = "Continue";
			denuevo.text = "Restart";
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
