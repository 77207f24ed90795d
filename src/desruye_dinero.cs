using UnityEngine;

public class desruye_dinero : MonoBehaviour 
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
		// Removed once the rocket is 10 units above it.
		if(cohete.transform.position.y > transform.position.y + 10)
		{
			// colision_dinero lowers the shared money-pack count when the pack is destroyed, so
			// that generar_items can spawn a replacement.
			Destroy(this.gameObject);
		}
	}
}
