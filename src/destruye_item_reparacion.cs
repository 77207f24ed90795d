using UnityEngine;

public class destruye_item_reparacion : MonoBehaviour 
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
			// colision_herramienta frees the slot under the repair-item limit when it is destroyed.
			Destroy(this.gameObject);
		}
	}
}
