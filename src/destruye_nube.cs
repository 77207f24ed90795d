using UnityEngine;

public class destruye_nube : MonoBehaviour 
{
	private GameObject cohete;
	/// <summary>
	/// Set on the prefab: clouds spawned below are removed 30 units behind the rocket, others 10
	/// units behind.
	/// </summary>
	public bool creadas_x_abajo;
	// Use this for initialization
	void Start () 
	{
		cohete = GameObject.FindGameObjectWithTag("cohete");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(creadas_x_abajo)
		{
			// Destroys the object 30 meters passed the player
			if(cohete.transform.position.y > transform.position.y + 30)
			{
				Global_var.total_nubes_abajo--;
				Destroy(this.gameObject);
			}
		}
		else
		{
			// Destroys the object 10 meters passed the player
			if(cohete.transform.position.y > transform.position.y + 10)
			{
				Global_var.total_nubes_arriba--;
				Destroy(this.gameObject);
			}
			// Destroy the clouds over the player
			if(cohete.transform.position.y + 30 < transform.position.y)
			{
				Global_var.total_nubes_arriba--;
				Destroy(this.gameObject);
			}
		}
	}
}
