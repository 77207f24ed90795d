/*
 * Spawns pickups around the spawner every tiempo_generacion seconds. Each batch makes bloque_items
 * passes. On each pass it adds one gas can, repair item, booster and money pack, but only while
 * the shared Global_var count for that kind is under its limit. Each limit therefore caps how many
 * of that kind are in the scene at once, not how many one batch adds.
 */
using UnityEngine;

public class generar_items : MonoBehaviour 
{
	public int total_latas_gasofa_permitido;
	public int total_items_reparacion_permitido;
	public int total_items_potenciadores;
	public int total_items_dinero;
	public int bloque_items;
	public float tiempo_generacion;
	private float tiempo;

	// Use this for initialization
	void Start () 
	{
		// The first batch comes once the timer passes tiempo_generacion, which is on the first
		// frame if that interval is below 4.
		tiempo = 4f;
		if(Global_var.modo_dificil == 1)
		{
			// This runs once per Start. Example: a repair limit of 12 becomes 3. A limit of 9 or
			// less allows no repair items while the count is 0 or more.
			total_items_reparacion_permitido -= 9;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		tiempo += Time.deltaTime;

		if(tiempo > tiempo_generacion)
		{
			tiempo = 0f;
			instancia_items();
		}
	}

	private void instancia_items()
	{
		GameObject lata_gasofa, item_reparacion, potenciador, paquete_dinero;
		float rango_min_height =10;
		// Every pickup lands up to 40 units to either side of the spawner and 10 to 30 units above
		// it.
		float rango_max_height =30;

		// Example: with a gas-can limit of 3, one can already alive and bloque_items at 5, the
		// first two passes add cans and the other passes skip them.
		for(int i = 0; i < bloque_items; i++)
		{
			if(Global_var.total_latas_gasofa < total_latas_gasofa_permitido)
			{
				lata_gasofa = Resources.Load("Gas_can") as GameObject;
				lata_gasofa = Instantiate(lata_gasofa, new Vector3(transform.position.x + Random.Range(-40f,40f), transform.position.y + Random.Range(rango_min_height,rango_max_height), 0), lata_gasofa.transform.rotation) as GameObject;
				// The counters are shared; each pickup's colision_* script lowers its own in
				// OnDestroy, however the pickup is removed.
				Global_var.total_latas_gasofa++;
			}
			if(Global_var.total_items_reparacion < total_items_reparacion_permitido)
			{
				item_reparacion = Resources.Load("Drill") as GameObject;
				item_reparacion = Instantiate(item_reparacion, new Vector3(transform.position.x + Random.Range(-40f,40f), transform.position.y + Random.Range(rango_min_height,rango_max_height), 0), item_reparacion.transform.rotation) as GameObject;
				Global_var.total_items_reparacion++;
			}
			if(Global_var.total_potenciador < total_items_potenciadores)
			{
				potenciador = Resources.Load("Mine 05") as GameObject;
				potenciador = Instantiate(potenciador, new Vector3(transform.position.x + Random.Range(-40f,40f), transform.position.y + Random.Range(rango_min_height,rango_max_height), 0), potenciador.transform.rotation) as GameObject;
				Global_var.total_potenciador++;
			}
			if(Global_var.total_packs_dinero < total_items_dinero)
			{
				paquete_dinero = Resources.Load("dinerito") as GameObject;
				paquete_dinero = Instantiate(paquete_dinero, new Vector3(transform.position.x + Random.Range(-40f,40f), transform.position.y + Random.Range(rango_min_height,rango_max_height), 0), paquete_dinero.transform.rotation) as GameObject;
				Global_var.total_packs_dinero++;
			}
		}		
	}
}
