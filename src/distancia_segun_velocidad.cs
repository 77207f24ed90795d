using UnityEngine;

public class distancia_segun_velocidad : MonoBehaviour 
{

	private GameObject cohete;
	private PlayerControl control_cohete;
	public GameObject posicion_cerca;
	public GameObject posicion_media;
	public GameObject posicion_lejos;

	// Use this for initialization
	void Start () 
	{
		cohete = GameObject.FindGameObjectWithTag("cohete");
		control_cohete = cohete.GetComponent<PlayerControl>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves at most 2 units per second toward the target.
		float step = 2 * Time.deltaTime;
		Debug.Log("control_cohete.velocidad="+control_cohete.velocidad);
		// Far above speed 6, the middle position while climbing, near when stopped or falling.
		if(control_cohete.velocidad > 6)
		{
			transform.position = Vector3.MoveTowards(transform.position, posicion_lejos.transform.position, step);
		}
		else if(control_cohete.velocidad > 0)
		{
			transform.position = Vector3.MoveTowards(transform.position, posicion_media.transform.position, step);
		}
		else
		{
			transform.position = Vector3.MoveTowards(transform.position, posicion_cerca.transform.position, step);
		}
	}
}
