/*
 * xUnit tests drive the menu scenes through Host. Each test presets PlayerPrefs or Global_var,
 * loads a scene, clicks buttons or runs frames, and then checks texts, visibility, saved keys and
 * the current scene. Timed checks bracket each delay: 4.9 against 5.1 seconds for the first scene,
 * and 0.9 against 1.1 seconds for the loads that play a sound first.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenusTests : Partida
{
	[Fact]
	public void El_inicio_siembra_las_claves_que_faltan_y_pasa_a_seleccion_modo()
	{
		// Money saved before loading survives, so seeding fills only the keys that are missing.
		PlayerPrefs.SetInt("dinero", 50);
		Cargar("inicio");
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		var claves = new[] { "handling_puntos", "fuel_puntos", "engine_puntos", "consumo_puntos", "durabilidad_puntos", "record", "record_posicion" };
		// The seven keys, their seven _dificil twins and two more make sixteen keys, each seeded
		// to 0.
		foreach (var clave in claves.Concat(claves.Select(c => c + "_dificil")).Append("dinero_partida").Append("modo_dificil_desbloqueado"))
		{
			Assert.True(PlayerPrefs.HasKey(clave), clave);
			Assert.Equal(0, PlayerPrefs.GetInt(clave));
		}
		// Host.Run rounds to 0.02-second frames: 245 frames stay in "inicio", and 10 more, 255 in
		// all, reach seleccion_modo.
		Host.Run(4.9f);
		Assert.Equal("inicio", Host.scene);
		Host.Run(0.2f);
		Assert.Equal("seleccion_modo", Host.scene);
	}

	[Theory]
	[InlineData("es-ES", 1)]
	[InlineData("en-GB", 2)]
	public void El_inicio_guarda_el_idioma_del_sistema(string cultura, int idioma)
	{
		var antes = CultureInfo.CurrentCulture;
		// The culture is restored in finally so later tests do not run under it; "inicio" reads it
		// while loading and saves 1 for es-ES or 2 for en-GB.
		CultureInfo.CurrentCulture = new CultureInfo(cultura);
		try
		{
			Cargar("inicio");
		}
		finally
		{
			CultureInfo.CurrentCulture = antes;
		}
		Assert.Equal(idioma, PlayerPrefs.GetInt("idioma"));
	}

	[Theory]
	[InlineData(1, "Selecciona\nDificultad", "Manejo", "Sin Combustible")]
	[InlineData(2, "Select\nDifficulty", "Handling", "Out of Fuel")]
	public void Las_etiquetas_salen_en_el_idioma_guardado(int idioma, string titulo, string manejo, string sin_combustible)
	{
		// The saved language is read as each scene loads, so one label per scene is enough to
		// check it.
		PlayerPrefs.SetInt("idioma", idioma);
		Cargar("seleccion_modo");
		Assert.Equal(titulo, Texto("titulo"));
		Cargar("menu_ppal");
		Assert.Equal(manejo, Texto("texto_handling"));
		Cargar("juego");
		Assert.Equal(sin_combustible, Texto("out_of_fuel"));
	}

	[Fact]
	public void Bloqueado_el_modo_dificil_no_responde_y_el_normal_lleva_al_hangar_tras_el_sonido()
	{
		// Hard mode is preset to 1 so the test can show that the normal button resets it to 0.
		Global_var.modo_dificil = 1;
		Cargar("seleccion_modo");
		Assert.False(Objeto("boton_dificil").GetComponent<Button>().interactable);
		Assert.True(Visible("candado") && Visible("candado2"));
		Pulsar("boton_dificil");
		// Two seconds is longer than the delay boton_normal needs, so staying in the scene proves
		// that the locked click did nothing.
		Host.Run(2);
		Assert.Equal("seleccion_modo", Host.scene);

		Pulsar("boton_normal");
		Host.Run(0.9f);
		Assert.Equal("seleccion_modo", Host.scene);
		Host.Run(0.2f);
		Assert.Equal("menu_ppal", Host.scene);
		Assert.Equal(0, Global_var.modo_dificil);
	}

	[Fact]
	public void Desbloqueado_el_modo_dificil_lleva_al_hangar_en_modo_dificil()
	{
		PlayerPrefs.SetInt("modo_dificil_desbloqueado", 1);
		Cargar("seleccion_modo");
		Assert.False(Visible("candado") || Visible("candado2"));
		Pulsar("boton_dificil");
		Host.Run(1.1f);
		Assert.Equal("menu_ppal", Host.scene);
		Assert.Equal(1, Global_var.modo_dificil);
	}

	[Fact]
	public void La_musica_se_apaga_y_se_enciende_y_se_recuerda()
	{
		Cargar("seleccion_modo");
		// After boton_OFF the 0 is saved, so the next load starts silent with only boton_ON
		// showing.
		Assert.True(Objeto("control_musica").GetComponent<AudioSource>().isPlaying);
		Pulsar("boton_OFF");
		Assert.False(Objeto("control_musica").GetComponent<AudioSource>().isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("musica"));

		Cargar("seleccion_modo");
		var musica = Objeto("control_musica").GetComponent<AudioSource>();
		Assert.False(musica.isPlaying);
		Assert.True(Visible("boton_ON") && !Visible("boton_OFF"));
		Pulsar("boton_ON");
		Assert.True(musica.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("musica"));
		Assert.True(Visible("boton_OFF") && !Visible("boton_ON"));
	}

	[Theory]
	[InlineData("boton_compra_handling", "handling", "handling1", "obj_handling1_2")]
	[InlineData("boton_compra_fuel", "fuel", "fuel1", "obj_fuel1")]
	[InlineData("boton_compra_engine", "engine", "engine1", "obj_engine1_2")]
	[InlineData("boton_compra_consumo", "consumo", "consumo1", "consumo1")]
	[InlineData("boton_compra_durabilidad", "durabilidad", "durabilidad", "durabilidad")]
	public void Una_compra_cobra_el_siguiente_precio_y_sube_el_nivel(string boton, string mejora, string indicador, string pieza)
	{
		// 350 coins buy level 1 for 100, leaving 250 with a next price of 200; the second buy
		// leaves 50.
		PlayerPrefs.SetInt("dinero", 350);
		Cargar("menu_ppal");
		Assert.Equal("350", Texto("dinero_text"));
		// Each row names the indicator and the part that the first level turns on for that
		// upgrade.
		Assert.False(Visible(indicador));

		Pulsar(boton);
		Assert.Equal("250", Texto("dinero_text"));
		Assert.Equal(1, PlayerPrefs.GetInt(mejora + "_puntos"));
		Assert.True(Visible(indicador) && Visible(pieza));
		Assert.Equal("200", Texto(mejora + "_next_text"));

		// 50 coins pay for no next level: every buy button hides.
		Pulsar(boton);
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(2, PlayerPrefs.GetInt(mejora + "_puntos"));
		Assert.DoesNotContain(Host.sceneObjects, o => o.name.StartsWith("boton_compra") && o.activeInHierarchy);
	}

	[Fact]
	public void Nada_mas_llegar_al_hangar_no_se_compra_con_el_dinero_que_no_hay()
	{
		// With no money saved the hangar shows 0, and a click straight after arriving spends
		// nothing and raises no level.
		Cargar("menu_ppal");
		Assert.Equal("0", Texto("dinero_text"));
		Pulsar("boton_compra_fuel");
		Assert.Equal(0, PlayerPrefs.GetInt("dinero"));
		Assert.Equal(0, PlayerPrefs.GetInt("fuel_puntos"));
	}

	[Fact]
	public void En_el_nivel_5_no_queda_nada_que_comprar()
	{
		// At level 5 the engine's button and "next" label are hidden and its price text is empty,
		// while fuel can still be bought.
		PlayerPrefs.SetInt("dinero", 5000);
		PlayerPrefs.SetInt("engine_puntos", 5);
		Cargar("menu_ppal");
		Assert.False(Visible("boton_compra_engine") || Visible("texto_siguiente_engine"));
		Assert.Equal("", Texto("engine_next_text"));
		Assert.True(Visible("engine5") && Visible("obj_engine5_2"));
		Assert.True(Visible("boton_compra_fuel"));
	}

	[Fact]
	public void En_modo_dificil_las_compras_van_a_sus_claves_con_el_mismo_dinero()
	{
		// Hard mode reads its own _dificil levels, so fuel_puntos 3 is ignored and the next price
		// is 100, not 800; the money is shared, so 150 − 100 leaves 50.
		PlayerPrefs.SetInt("dinero", 150);
		PlayerPrefs.SetInt("fuel_puntos", 3);
		Global_var.modo_dificil = 1;
		Cargar("menu_ppal");
		Assert.Equal("100", Texto("fuel_next_text"));
		Pulsar("boton_compra_fuel");
		Assert.Equal(1, PlayerPrefs.GetInt("fuel_puntos_dificil"));
		Assert.Equal(3, PlayerPrefs.GetInt("fuel_puntos"));
		Assert.Equal(50, PlayerPrefs.GetInt("dinero"));
	}
}
