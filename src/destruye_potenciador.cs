using UnityEngine;

public class destruye_potenciador : MonoBehaviour 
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
		// Destroys the object after 10 meters passed the player
		if(cohete.transform.position.y > transform.position.y + 10)
		{
			// colision_potenciador frees the slot under the booster limit when it is destroyed.
			Destroy(this.gameObject);
		}
	}
}
