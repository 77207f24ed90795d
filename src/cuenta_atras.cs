/*
 * Counts down from a 5-second timer. The first two seconds show nothing, then the 3, 2 and 1 texts
 * each show for a second, GO appears at zero, and one second later the object turns itself off.
 */
using UnityEngine;

public class cuenta_atras : MonoBehaviour 
{
	public GameObject Texto_cuenta_atras3;
	public GameObject Texto_cuenta_atras2;
	public GameObject Texto_cuenta_atras1;
	public GameObject Texto_cuenta_GO;
	private float tiempo;

	// Use this for initialization
	void Start () 
	{
		tiempo = 5f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		tiempo -= Time.deltaTime;
		if(tiempo <= 3f && tiempo > 2f)
		{
			Texto_cuenta_atras3.SetActive(true);
		}
		if(tiempo <= 2f && tiempo > 1f)
		{
			Texto_cuenta_atras3.SetActive(false);
			Texto_cuenta_atras2.SetActive(true);
		}
		// Each later range hides the earlier texts, so a long frame that skips a range still
		// leaves no old number showing.
		if(tiempo <= 1f && tiempo > 0f)
		{
			Texto_cuenta_atras3.SetActive(false);
			Texto_cuenta_atras2.SetActive(false);
			Texto_cuenta_atras1.SetActive(true);
		}
		if(tiempo <= 0f)
		{
			Texto_cuenta_atras3.SetActive(false);
			Texto_cuenta_atras2.SetActive(false);
			Texto_cuenta_atras1.SetActive(false);
			Texto_cuenta_GO.SetActive(true);
		}
		if(tiempo <= -1f)
		{
			gameObject.SetActive(false);
		}
	}
}
