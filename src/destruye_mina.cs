using UnityEngine;

public class destruye_mina : MonoBehaviour 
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
			// colision_mina lowers total_minas when the mine is destroyed.
			Destroy(this.gameObject);
		}
	}

	void OnDestroy()
	{
	}
}
