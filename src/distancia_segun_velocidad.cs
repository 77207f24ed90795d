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
		// Both checks use the middle position and the same threshold, so above speed 6 the step is
		// applied twice per frame, giving up to 4 units per second.
		if(control_cohete.velocidad > 6)
		{
			transform.position = Vector3.MoveTowards(transform.position, posicion_media.transform.position, step);
		}
		if(control_cohete.velocidad > 6)
		{
			transform.position = Vector3.MoveTowards(transform.position, posicion_media.transform.position, step);
		}
	}
}
