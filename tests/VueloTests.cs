/*
 * Checks the flight scene "juego" end to end: the countdown, thrust and fuel, steering, upgrades
 * per mode, spawning and removal of objects, pickups and hits, the end panels, records and
 * victory, and a text-driven start-up. Each test sets PlayerPrefs or Global_var first, loads the
 * scene with Cargar, advances simulated time with Host.Run or Host.Frame, and then checks texts,
 * visibility, counts and saved values. Helpers such as Acelerar, Encontrar, Vivos and Pulsar come
 * from the Partida base class, and the Cohete it exposes is the rocket whose speed, height and
 * position are read.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class VueloTests : Partida
{
	[Fact]
	public void La_cuenta_atras_muestra_3_2_1_y_GO_y_se_oculta()
	{
		Cargar("juego");
		// After 1.9 s no countdown text is showing yet. Each following second must bring up the
		// next text as the only active Texto_cuenta object.
		Host.Run(1.9f);
		foreach (var texto in new[] { "Texto_cuenta_atras3", "Texto_cuenta_atras2", "Texto_cuenta_atras1", "Texto_cuenta_GO" })
		{
			Assert.False(Visible(texto));
			Host.Run(1);
			Assert.Equal(texto, Host.sceneObjects.Single(o => o.name.StartsWith("Texto_cuenta") && o.activeInHierarchy).name);
		}
		// One second after GO the whole countdown object is hidden.
		Host.Run(1);
		Assert.False(Visible("cuenta_atras"));
	}

	[Fact]
	public void Al_acelerar_sube_y_gasta_combustible_y_al_soltar_cae_hasta_la_base()
	{
		Cargar("juego");
		var distancia = Objeto("distancia_segun_velocidad").GetComponent<distancia_segun_velocidad>();
		(distancia.posicion_cerca.transform.position, distancia.posicion_media.transform.position) = (new Vector3(0, 0, -1), new Vector3(0, 0, 100));
		Acelerar(3);
		// Three seconds of thrust give a speed of about 6 and cost 15 fuel, 100 down to 85, which
		// is 5 per second; the same rate gives "90" after 2 s in the pickup test.
		Assert.InRange(Cohete.velocidad, 5.8f, 6f);
		Assert.InRange(distancia.transform.position.z, 5.8f, 6f);
		Assert.Equal("6", Texto("texto_velocidad"));
		Assert.Equal("85", Texto("texto_combustible"));
		Assert.Equal(Mathf.RoundToInt(Cohete.posicion).ToString(), Texto("texto_distancia"));
		Assert.True(Cohete.posicion > 8);
		Assert.True(Objeto("camara").GetComponent<Camera>().fieldOfView > 60);

		// Six seconds without thrust bring speed and height to 0. Fuel stays at 85, so fuel is
		// only spent while thrusting, and distancia returns to the near point at -1.
		Host.Run(6);
		Assert.Equal(0, Cohete.velocidad);
		Assert.Equal("0", Texto("texto_velocidad"));
		Assert.Equal(0, Cohete.posicion);
		Assert.Equal("85", Texto("texto_combustible"));
		Assert.Equal(-1, distancia.transform.position.z);
	}

	[Fact]
	public void La_base_sigue_al_cohete_en_x_solo_por_encima_de_25()
	{
		PlayerPrefs.SetInt("durabilidad_puntos", 5);
		Cargar("juego");
		// A full sideways tilt of x = 1 moves the rocket about 5 units per second: 3 s gives x ≈
		// 15.
		Input.acceleration = new Vector3(1, 0, 0);
		Acelerar(3);
		Assert.Equal(15, Cohete.transform.position.x, 1);
		// Below height 25 the base stays at x = 0; once the rocket is above 25 the base copies its
		// x.
		Assert.Equal(0, Objeto("base").transform.position.x);
		Acelerar(4);
		Assert.True(Cohete.posicion > 25);
		Assert.Equal(Cohete.transform.position.x, Objeto("base").transform.position.x);
	}

	[Theory]
	[InlineData(0, "")]
	[InlineData(1, "_dificil")]
	public void Las_mejoras_del_modo_en_juego_cambian_el_cohete(int modo, string sufijo)
	{
		foreach (var mejora in new[] { "handling", "fuel", "engine", "consumo", "durabilidad" })
		{
			// Hard mode reads the upgrade keys with the "_dificil" suffix. Both modes must give
			// the same results from 5 points in each upgrade.
			PlayerPrefs.SetInt(mejora + "_puntos" + sufijo, 5);
		}
		Global_var.modo_dificil = modo;
		Cargar("juego");
		Input.acceleration = new Vector3(1, 0, 0);
		Acelerar(2);
		// With these upgrades the rocket shows 8 lives instead of the base 2 left after one hit.
		// It also shows 195 fuel after 2 s and drifts 10 units per second, so x ≈ 20 after 2 s.
		Assert.Equal("8", Texto("texto_vida"));
		Assert.Equal("195", Texto("texto_combustible"));
		Assert.Equal("6", Texto("texto_velocidad"));
		Assert.Equal(20, Cohete.transform.position.x, 1);
	}

	[Fact]
	public void Enemigos_nubes_minas_y_objetos_aparecen_en_los_primeros_frames()
	{
		Cargar("juego");
		var y = Cohete.transform.position.y;
		// Right after loading, the test expects 2 enemies 10 to 35 units above the rocket, 3
		// clouds above and 3 below (the lower ones flagged creadas_x_abajo), 3 mines and one of
		// each pickup.
		Assert.Equal(2, Vivos<colision_avion>().Count);
		Assert.All(Vivos<colision_avion>(), e => Assert.InRange(e.transform.position.y, y + 10, y + 35));
		Assert.Equal(3, Vivos<destruye_nube>().Count(n => n.transform.position.y > y));
		Assert.Equal(3, Vivos<destruye_nube>().Count(n => n.transform.position.y < y && n.creadas_x_abajo));
		Assert.Equal(3, Vivos<colision_mina>().Count);
		Assert.Single(Vivos<colision_gasolina>());
		Assert.Single(Vivos<colision_herramienta>());
		Assert.Single(Vivos<colision_potenciador>());
		Assert.Single(Vivos<colision_dinero>());
	}

	[Fact]
	public void Minas_y_objetos_se_paran_en_su_tope()
	{
		Cargar("juego");
		// After 31 s, spawning has stopped at the caps: 10 mines, 3 fuel cans, 10 repair items, 2
		// boosters and 5 money packs.
		Host.Run(31);
		Assert.Equal(10, Vivos<colision_mina>().Count);
		Assert.Equal(3, Vivos<colision_gasolina>().Count);
		Assert.Equal(10, Vivos<colision_herramienta>().Count);
		Assert.Equal(2, Vivos<colision_potenciador>().Count);
		Assert.Equal(5, Vivos<colision_dinero>().Count);
	}

	[Fact]
	public void Lo_que_el_cohete_deja_atras_se_retira_y_libera_su_hueco()
	{
		PlayerPrefs.SetInt("durabilidad_puntos", 5);
		Cargar("juego");
		Acelerar(12);
		Host.Run(3);
		var altura = Cohete.posicion;
		Assert.True(altura > 40);
		// Clouds more than 30 units below the rocket and enemies more than 15 below must already
		// be gone.
		Assert.DoesNotContain(Vivos<destruye_nube>(), n => n.transform.position.y < altura - 30);
		Assert.DoesNotContain(Vivos<colision_avion>(), e => e.transform.position.y < altura - 15);
		// Each Global_var total must equal the live count, so removing an object also lowers its
		// counter and frees room for a new spawn.
		Assert.Equal(Vivos<colision_mina>().Count, Global_var.total_minas);
		Assert.Equal(Vivos<colision_gasolina>().Count, Global_var.total_latas_gasofa);
		Assert.Equal(Vivos<colision_herramienta>().Count, Global_var.total_items_reparacion);
		Assert.Equal(Vivos<colision_potenciador>().Count, Global_var.total_potenciador);
		Assert.Equal(Vivos<colision_dinero>().Count, Global_var.total_packs_dinero);
	}

	[Fact]
	public void Un_enemigo_o_una_mina_quitan_una_vida()
	{
		Cargar("juego");
		var enemigo = Encontrar("Jet_izquierda");
		Assert.Equal("2", Texto("texto_vida"));
		// A hit enemy is flattened to scale x 0 and its explosion is turned on. It stays in the
		// scene until about 3 s later, and being removed takes no further life.
		Assert.Equal(0, enemigo.transform.localScale.x);
		Assert.True(enemigo.GetComponent<colision_avion>().explosion.activeInHierarchy);
		Encontrar("Mine 01");
		Assert.Equal("1", Texto("texto_vida"));
		Host.Run(3.1f);
		Assert.DoesNotContain(enemigo, Host.sceneObjects);
		Assert.Equal("1", Texto("texto_vida"));
	}

	[Fact]
	public void Gasolina_reparacion_turbo_y_dinero_hacen_su_efecto()
	{
		Cargar("juego");
		Acelerar(2);
		Assert.Equal("90", Texto("texto_combustible"));
		Encontrar("Gas_can");
		Assert.Equal("100", Texto("texto_combustible"));

		Encontrar("Mine 02");
		Assert.Equal("2", Texto("texto_vida"));
		Encontrar("Drill");
		Assert.Equal("3", Texto("texto_vida"));

		var distancia = Objeto("distancia_segun_velocidad").GetComponent<distancia_segun_velocidad>();
		distancia.posicion_lejos.transform.position = new Vector3(100, 0, 0);
		// After touching "Mine 05", one second of thrust gives speed 9 without spending fuel. With
		// the far point at x = 100, distancia sits near x = 2.
		Encontrar("Mine 05");
		Acelerar(1);
		Assert.Equal(9, Cohete.velocidad);
		Assert.InRange(distancia.transform.position.x, 1.9f, 2.1f);
		Assert.Equal("100", Texto("texto_combustible"));

		var dinero = PlayerPrefs.GetInt("dinero");
		var dinero_partida = PlayerPrefs.GetInt("dinero_partida");
		Encontrar("dinerito");
		// Money goes up by 10 both in the saved total and in the run total, and the on-screen text
		// shows the run total.
		Assert.Equal(dinero + 10, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(dinero_partida + 10, PlayerPrefs.GetInt("dinero_partida"));
		Assert.Equal((dinero_partida + 10).ToString(), Texto("texto_dinero"));
	}

	[Fact]
	public void La_ultima_vida_muestra_el_panel_de_destruido_y_el_dinero_se_queda()
	{
		PlayerPrefs.SetInt("record", 50);
		Cargar("juego");
		Encontrar("dinerito");
		// Three enemy hits use up the starting lives, going from 3 to 0.
		for (int i = 0; i < 3; i++)
		{
			Encontrar("Jet_derecha");
		}
		// Time is stopped and the destroyed panel is shown, not the out-of-fuel one. The 10
		// collected money stays saved, and a record of 50 is not overwritten by this short run.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Visible("panel_destruido") && !Visible("panel_sin_combustible"));
		Assert.Equal("0", Texto("texto_vida"));
		Assert.Equal("10", Texto("dinero_ganado"));
		Assert.Equal(10, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(50, PlayerPrefs.GetInt("record"));

		// Replaying sets timeScale back to 1 and hides the end panel.
		Pulsar("boton_jugar_de_nuevo");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Visible("panel_fin"));
	}

	[Fact]
	public void Sin_combustible_y_sin_velocidad_muestra_su_panel()
	{
		PlayerPrefs.SetInt("durabilidad_puntos", 5);
		Cargar("juego");
		// One held touch keeps thrusting until fuel runs out. The loop moves in 1 s steps, up to
		// 60 s, and stops as soon as the end panel appears.
		Input.touchCount = 1;
		for (int i = 0; i < 60 && !Visible("panel_fin"); i++)
		{
			Host.Run(1);
		}
		Assert.True(Visible("panel_sin_combustible") && !Visible("panel_destruido"));
		Assert.Equal("0", Texto("texto_combustible"));
		Assert.True(Cohete.velocidad <= 0);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Un_nuevo_record_se_avisa_una_vez_y_se_guarda_al_final()
	{
		PlayerPrefs.SetInt("durabilidad_puntos", 5);
		PlayerPrefs.SetInt("record", 100);
		PlayerPrefs.SetInt("record_posicion", 5);
		Cargar("juego");
		Acelerar(3);
		// The saved record of 100 matches height 5, so three seconds of thrust already beat it.
		// The notice then hides within 4.1 s and does not come back.
		Assert.True(Visible("nuevo_record"));
		Acelerar(4.1f);
		Assert.False(Visible("nuevo_record"));
		// The rocket coasts up, then falls back: the highest point of the run is what is kept.
		var cima = Cohete.posicion;
		for (int i = 0; i < 150; i++)
		{
			Host.Frame();
			cima = Mathf.Max(cima, Cohete.posicion);
		}
		while (!Visible("panel_fin"))
		{
			Encontrar("Jet_derecha");
		}
		// The record is saved as the highest point times 20 and as the height itself. For example,
		// a top of 30 saves 600 and 30. The last check proves the rocket had already fallen at
		// least 1 unit below that top.
		Assert.Equal(Mathf.RoundToInt(cima * 20), PlayerPrefs.GetInt("record"));
		Assert.Equal(Mathf.RoundToInt(cima), PlayerPrefs.GetInt("record_posicion"));
		Assert.True(Cohete.posicion < cima - 1 && cima > 25);
	}

	[Theory]
	[InlineData(0, "", "panel_victoria", 1)]
	[InlineData(1, "_dificil", "panel_victoria_dificil", 0)]
	public void La_meta_para_el_tiempo_guarda_el_record_y_muestra_la_victoria(int modo, string sufijo, string panel, int desbloqueado)
	{
		Global_var.modo_dificil = modo;
		Cargar("juego");
		// The climb is long: the rocket is put just below the line.
		Cohete.transform.position = new Vector3(0, 599.8f, 0);
		// One frame at the 600 line stops time and saves 600 × 20 = 12000 and 600 under the mode's
		// keys. Only a normal-mode win sets modo_dificil_desbloqueado to 1.
		Host.Frame();
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(12000, PlayerPrefs.GetInt("record" + sufijo));
		Assert.Equal(600, PlayerPrefs.GetInt("record_posicion" + sufijo));
		Assert.True(Visible(panel));
		Assert.Equal(desbloqueado, PlayerPrefs.GetInt("modo_dificil_desbloqueado"));
	}

	[Fact]
	public void El_arranque_sigue_las_ordenes_escritas()
	{
		var salida = new StringWriter();
		Programa.Ejecutar(new StringReader("espera 5.1\npulsa boton_OFF\npulsa boton_nada\nvuela 3\n"), salida);
		// The trailing newline of the script leaves an empty last entry after Split, so the
		// unknown-command message is the second-to-last line. Lines starting with "==" name a
		// scene, and lines in brackets list its buttons.
		var lineas = salida.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
		Assert.Equal("== seleccion_modo", lineas.Last(l => l.StartsWith("==")));
		Assert.Contains("[boton_dificil] (bloqueado)", lineas);
		Assert.Equal("[boton_ON]", lineas.Last(l => l.StartsWith("[")));
		Assert.Contains("No hay ningún botón boton_nada en esta escena", lineas);
		Assert.StartsWith("Orden desconocida: vuela 3", lineas[lineas.Count - 2]);
	}
}
