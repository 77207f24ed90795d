using UnityEngine;

public class destruye_lata_gasolina : MonoBehaviour 
{
	private GameObject cohete;
	// Use this for initialization
	void Start () 
	{
		cohete = GameObject.FindGameObjectWithTag("cohete");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Destroys the object after 15 meters passed the player
		if(cohete.transform.position.y > transform.position.y + 15)
		{
			// Frees a slot under the gas-can limit that generar_items enforces.
			Global_var.total_latas_gasofa--;
			Destroy(this.gameObject);
		}
	}
}
