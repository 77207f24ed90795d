using UnityEngine;
using UnityEngine.UI;

public class desbloquear_dificil : MonoBehaviour 
{
	public Button modo_fidicil;
	public GameObject candado;
	public GameObject candado2;
	// Use this for initialization
	void Start () 
	{
		// Each time this scene starts, the mode is reset to normal until hard mode is chosen
		// again.
		Global_var.modo_dificil = 0;
		// A missing key reads as 0, so hard mode stays locked and the padlocks stay visible.
		if(PlayerPrefs.GetInt("modo_dificil_desbloqueado") == 0)
		{
			modo_fidicil.interactable = false;
		}
		else
		{
			modo_fidicil.interactable = true;
			candado.SetActive(false);
			candado2.SetActive(false);
		}
	}

	// Update is called once per frame
	void Update () 
	{
	
	}

	// The hard-mode button calls this when it is clicked.
	public void elige_modo_dificil()
	{
		Global_var.modo_dificil = 1;
	}
}
