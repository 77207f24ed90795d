/*
 * Keeps the music on/off choice in the "musica" key, which defaults to on. At start it plays the
 * track when the choice is on and shows the button that switches to the other state.
 */
using UnityEngine;

public class control_musica : MonoBehaviour 
{
	public GameObject boton_ON;
	public GameObject boton_OFF;
	public AudioSource musica;
	// Use this for initialization
	void Start () 
	{
		if(!PlayerPrefs.HasKey("musica"))
		{
			PlayerPrefs.SetInt("musica", 1);
		}

		if(PlayerPrefs.GetInt("musica") == 1)
		{
			musica.Play();
			boton_OFF.SetActive(true);
			boton_ON.SetActive(false);
		}		
		else
		{
			boton_OFF.SetActive(false);
			boton_ON.SetActive(true);
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Only Start picks which button is visible; these two methods change just the key and
	/// playback.
	/// </summary>
	public void activa_musica()
	{
		PlayerPrefs.SetInt("musica",1);
		musica.Play();
	}

	public void desactiva_musica()
	{
		PlayerPrefs.SetInt("musica",0);
		musica.Stop();
	}
}
