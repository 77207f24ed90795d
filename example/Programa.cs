/*
 * Runs the game from text commands: Main registers the scenes, which must happen before Ejecutar
 * loads "inicio". Ejecutar prints the first scene and then reads one command per line. A valid
 * command advances the game and prints the state again; a bad one prints a message and shows
 * nothing. Jugar turns the numbers into Host.Run calls while it holds the input values.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the game on the stand-in for Unity, from typed commands: espera S, pulsa NOMBRE,
/// acelera S, inclina X S. After each one it shows the scene, its texts and its buttons.
/// </summary>
public static class Programa
{
	public static void Main()
	{
		Escenas.Registrar();
		Ejecutar(Console.In, Console.Out);
	}

	public static void Ejecutar(TextReader entrada, TextWriter salida)
	{
		Host.LoadScene("inicio");
		Mostrar(salida);
		string linea;
		while ((linea = entrada.ReadLine()) != null)
		{
			var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (partes.Length == 0)
			{
				continue;
			}
			// "pulsa" with the wrong number of words falls through to Jugar, which rejects it.
			if (partes[0] == "pulsa" && partes.Length == 2)
			{
				if (!Host.Click(partes[1]))
				{
					salida.WriteLine("No hay ningún botón " + partes[1] + " en esta escena");
					continue;
				}
			}
			else if (!Jugar(partes))
			{
				salida.WriteLine("Orden desconocida: " + linea + " (espera S, pulsa NOMBRE, acelera S, inclina X S)");
				continue;
			}
			Mostrar(salida);
		}
	}

	static bool Jugar(string[] partes)
	{
		// Any word that is not a number becomes NaN and rejects the whole command; the invariant
		// culture means decimals take a point, so "1.5" is read but "1,5" is not.
		var numeros = partes.Skip(1).Select(p => float.TryParse(p, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN).ToArray();
		if (numeros.Any(float.IsNaN))
		{
			return false;
		}
		switch ((partes[0], numeros.Length))
		{
			case ("espera", 1):
				Host.Run(numeros[0]);
				return true;
			case ("acelera", 1):
				// One touch counts as accelerating; the input is reset after the run so that later
				// waits run without it.
				Input.touchCount = 1;
				Host.Run(numeros[0]);
				Input.touchCount = 0;
				return true;
			case ("inclina", 2):
				Input.acceleration = new Vector3(numeros[0], 0, 0);
				Host.Run(numeros[1]);
				Input.acceleration = new Vector3(0, 0, 0);
				return true;
		}
		return false;
	}

	static void Mostrar(TextWriter salida)
	{
		salida.WriteLine("== " + Host.scene);
		// Only active objects are shown: first their texts, then their buttons, each in creation
		// order.
		var activos = Host.sceneObjects.Where(o => o.activeInHierarchy).ToList();
		foreach (var texto in activos.Select(o => o.GetComponent<Text>()).Where(t => t != null))
		{
			salida.WriteLine(texto.gameObject.name + ": " + texto.text.Replace("\n", " "));
		}
		foreach (var boton in activos.Select(o => o.GetComponent<Button>()).Where(b => b != null))
		{
			salida.WriteLine("[" + boton.gameObject.name + "]" + (boton.interactable ? "" : " (bloqueado)"));
		}
	}
}
