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
			// colision_gasolina frees the slot under the gas-can limit when the can is destroyed.
			Destroy(this.gameObject);
		}
	}
}
