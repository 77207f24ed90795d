using UnityEngine;

public class desactiva_record : MonoBehaviour 
{
	private float tiempo;
	// Use this for initialization
	void Start () 
	{
		tiempo = 0f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		tiempo += Time.deltaTime;
		if(tiempo > 4f)
		{
			// Hides the record notice once it has been active for more than four seconds.
			gameObject.SetActive(false);
		}
	}
}
