using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static and shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays the start's own scenes from empty saved values, in normal mode, untouched.
/// </summary>
public abstract class Partida
{
	protected Partida()
	{
		Escenas.Registrar();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Input.touchCount = 0;
		Input.acceleration = new Vector3(0, 0, 0);
		Global_var.modo_dificil = 0;
		// Enemies and pickups fall where chance puts them: the same each time.
		Random.InitState(1);
	}

	protected static void Cargar(string escena) => Host.LoadScene(escena);

	protected static GameObject Objeto(string nombre) => Host.sceneObjects.First(o => o.name == nombre);
	protected static string Texto(string nombre) => Objeto(nombre).GetComponent<Text>().text;
	protected static bool Visible(string nombre) => Objeto(nombre).activeInHierarchy;
	protected static void Pulsar(string nombre) => Assert.True(Host.Click(nombre));
	protected static PlayerControl Cohete => GameObject.FindGameObjectWithTag("cohete").GetComponent<PlayerControl>();

	protected static List<T> Vivos<T>() =>
		Host.sceneObjects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).Where(c => c != null).ToList();

	protected static void Acelerar(float segundos)
	{
		Input.touchCount = 1;
		Host.Run(segundos);
		Input.touchCount = 0;
	}

	/// <summary>The prefab appears where the rocket is, and they meet in the next frame.</summary>
	protected static GameObject Encontrar(string prefab)
	{
		var objeto = (GameObject)Object.Instantiate(Resources.Load(prefab), Cohete.transform.position, Quaternion.identity);
		Host.Frame();
		return objeto;
	}
}
