using UnityEngine;

public class destruye_avion : MonoBehaviour 
{
	private GameObject cohete;
	public bool izquierda;
	public bool derecha;
	// Use this for initialization
	void Start () 
	{
		// Destroys the object after 12 seconds 
		Destroy(this.gameObject, 12);
		// Needs an object tagged "cohete" in the scene, or Update will throw.
		cohete = GameObject.FindGameObjectWithTag("cohete");
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Destroys the object after 15 meters passed the player
		if(cohete.transform.position.y > transform.position.y + 15)
		{
			Destroy(this.gameObject);
		}
	}
}
