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
			// The shared money-pack count must drop here so that generar_items can spawn a
			// replacement.
			Global_var.total_packs_dinero--;
			Destroy(this.gameObject);
		}
	}
}
