/*
 * Ends a run when an object tagged "cohete" enters this trigger. It freezes time, saves the finish
 * height as a score and a position under the keys for the active mode, and shows the matching
 * victory panel. A finish in normal mode also unlocks hard mode.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class detecta_final : MonoBehaviour 
{
	public GameObject panel_victoria;
	public GameObject panel_victoria_dificil;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "cohete")
		{
			Time.timeScale = 0;
			if(Global_var.modo_dificil == 1)
			{
				// The score is the height times 20, rounded. Example: a finish at y = 150 saves a
				// score of 3000 and a position of 150.
				PlayerPrefs.SetInt("record_dificil",Mathf.RoundToInt(gameObject.transform.position.y * 20f));
				PlayerPrefs.SetInt("record_posicion_dificil",Mathf.RoundToInt(gameObject.transform.position.y));
			}
			else
			{
				PlayerPrefs.SetInt("record", Mathf.RoundToInt(gameObject.transform.position.y * 20f));
				PlayerPrefs.SetInt("record_posicion", Mathf.RoundToInt(gameObject.transform.position.y));
				PlayerPrefs.SetInt("modo_dificil_desbloqueado", 1);
			}
			if(Global_var.modo_dificil == 1)
			{
				panel_victoria_dificil.SetActive(true);
			}
			else
			{
				panel_victoria.SetActive(true);
			}
		}
	}

}
