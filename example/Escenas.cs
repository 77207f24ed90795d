/*
 * Registers the game's scene builders and prefabs with Host, and must run before any scene is
 * loaded. Each builder creates empty GameObjects, adds the project's scripts, and wires their
 * fields and button listeners by hand. Fields picked by name go through Asignar's reflection, and
 * Rellenar then fills whatever public object fields are still null. Prefabs are built the same
 * way, but AddPrefab takes them out of the scene's object list. Host lists scene objects in
 * creation order, so the order of creation here is also the order in which Programa prints texts
 * and buttons.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The editor's part: the game's four scenes and its prefabs, built from the project's own scripts
/// with their Inspector values. Art is blank: every object a script names is an empty one.
/// </summary>
public static class Escenas
{
	public static void Registrar()
	{
		// The first scene holds only inicializa_valores; the tests show it seeds PlayerPrefs and
		// moves on to seleccion_modo about five seconds in.
		Host.AddScene("inicio", () => Objeto("inicializa_valores").AddComponent<inicializa_valores>());
		Host.AddScene("seleccion_modo", SeleccionModo);
		Host.AddScene("menu_ppal", MenuPpal);
		Host.AddScene("juego", Juego);

		// Each type name gives a right-hand and a left-hand prefab, and only the left-hand one
		// gets movimieto_cazas_izquierda, whose two flags mark the bomber and the asteroid.
		foreach (var tipo in new[] { "Jet_", "bombardero_", "dron_espacial_", "nave_espacial_", "Asteroid_" })
		{
			// Only the asteroid's right-hand name ends in "derecho": "Jet_" gives "Jet_derecha"
			// and "Jet_izquierda", but "Asteroid_" gives "Asteroid_derecho" and
			// "Asteroid_izquierda".
			Prefab(tipo == "Asteroid_" ? "Asteroid_derecho" : tipo + "derecha", true, typeof(colision_avion), typeof(destruye_avion));
			var caza = Prefab(tipo + "izquierda", true, typeof(colision_avion), typeof(destruye_avion), typeof(movimieto_cazas_izquierda));
			// The flags are set on the object AddPrefab keeps, so every copy Instantiate makes
			// carries them; Rellenar never touches them, since a bool field is never null.
			caza.GetComponent<movimieto_cazas_izquierda>().bombardero = tipo == "bombardero_";
			caza.GetComponent<movimieto_cazas_izquierda>().asteroide = tipo == "Asteroid_";
		}
		// The two Mine prefabs share the mine scripts, while "Mine 05" gets the power-up pair.
		Prefab("Mine 01", true, typeof(colision_mina), typeof(destruye_mina));
		Prefab("Mine 02", true, typeof(colision_mina), typeof(destruye_mina));
		Prefab("Mine 05", true, typeof(colision_potenciador), typeof(destruye_potenciador));
		Prefab("Gas_can", true, typeof(colision_gasolina), typeof(destruye_lata_gasolina));
		Prefab("Drill", true, typeof(colision_herramienta), typeof(destruye_item_reparacion));
		Prefab("dinerito", true, typeof(colision_dinero), typeof(desruye_dinero));
		foreach (var nube in new[] { "01", "02", "03", "04", "13", "16", "18" })
		{
			// Clouds are not solid: with no Collider they never meet anything in Host's physics,
			// and only destruye_nube runs on them.
			Prefab("clouds" + nube, false, typeof(destruye_nube));
		}
	}

	static void SeleccionModo()
	{
		// The tests show that carga_escena_sonido changes the scene only after a delay of about
		// one second.
		var escena = Objeto("cargar_escena").AddComponent<cargar_escena>();
		var traductor = Objeto("traducir_seleccion_modo").AddComponent<traducir_seleccion_modo>();
		traductor.titulo = Texto("titulo");
		// Boton runs first as the argument, so each button object is created before its label,
		// which is its child and is hidden with it.
		traductor.normal_mode = Texto("normal_mode", Boton("boton_normal", () => escena.carga_escena_sonido("menu_ppal")));

		var dificil = Objeto("desbloquear_dificil").AddComponent<desbloquear_dificil>();
		// A single listener chooses hard mode and then starts the delayed load, so the choice is
		// made before the scene changes; the tests show that a locked button lets neither step
		// run.
		var boton_dificil = Boton("boton_dificil", () => { dificil.elige_modo_dificil(); escena.carga_escena_sonido("menu_ppal"); });
		// desbloquear_dificil gets the Button component itself, and the two padlocks are made
		// children of that button.
		dificil.modo_fidicil = boton_dificil.GetComponent<Button>();
		traductor.hard_mode = Texto("hard_mode", boton_dificil);
		dificil.candado = Objeto("candado", boton_dificil);
		dificil.candado2 = Objeto("candado2", boton_dificil);

		var musica = Objeto("control_musica").AddComponent<control_musica>();
		// The AudioSource sits on the control_musica object, which is where the tests look for it.
		musica.musica = musica.gameObject.AddComponent<AudioSource>();
		// Each listener reads boton_ON and boton_OFF only when clicked, so boton_OFF still being
		// null when this lambda is made does no harm; a click swaps which of the pair is shown.
		musica.boton_ON = Boton("boton_ON", () => { musica.activa_musica(); musica.boton_ON.SetActive(false); musica.boton_OFF.SetActive(true); });
		musica.boton_OFF = Boton("boton_OFF", () => { musica.desactiva_musica(); musica.boton_OFF.SetActive(false); musica.boton_ON.SetActive(true); });
	}

	/// <summary>The hangar.</summary>
	static void MenuPpal()
	{
		var escena = Objeto("cargar_escena").AddComponent<cargar_escena>();
		var traductor = Objeto("traducir_menu_ppal").AddComponent<traducir_menu_ppal>();
		// next_1 to next_5, set on the next line, are the prices of levels 1 to 5, doubling from
		// 100 to 1600; with 350 coins the tests buy level 1 for 100 and level 2 for 200, leaving
		// 50.
		var nave = Objeto("cargar_datos_nave").AddComponent<cargar_datos_nave>();
		(nave.next_1, nave.next_2, nave.next_3, nave.next_4, nave.next_5) = (100, 200, 400, 800, 1600);
		nave.dinero_text = Texto("dinero_text");

		// Each row: its label, the "next" label with the price, and the buy button.
		foreach (var (mejora, texto, siguiente) in new[] { ("handling", "texto_handling", "texto_siguiente_hand"), ("fuel", "texto_gasofa", "texto_siguiente_gasofa"),
			("engine", "texto_engine", "texto_siguiente_engine"), ("consumo", "texto_consumo", "texto_siguiente_consumo"), ("durabilidad", "texto_durabilidad", "texto_siguiente_durabilidad") })
		{
			// Field names are built from the row: for "fuel" the translator gets texto_gasofa and
			// texto_siguiente_gasofa, while nave gets that same "next" label's object as
			// fuel_texto_siguiente, which it can hide, plus its own fuel_next_text for the price.
			Asignar(traductor, texto, Texto(texto));
			var etiqueta = Texto(siguiente);
			Asignar(traductor, siguiente, etiqueta);
			Asignar(nave, mejora + "_texto_siguiente", etiqueta.gameObject);
			Asignar(nave, mejora + "_next_text", Texto(mejora + "_next_text"));
		}
		// Each purchase script sits on its own button and is pointed at nave's object, and nave
		// keeps all five buttons in its fields.
		nave.boton_compra_handling = BotonCompra<compra_handling>("boton_compra_handling", nave, c => c.comprar_handling);
		nave.boton_compra_fuel = BotonCompra<compra_fuel>("boton_compra_fuel", nave, c => c.comprar_fuel);
		nave.boton_compra_engine = BotonCompra<compra_engine>("boton_compra_engine", nave, c => c.comprar_engine);
		nave.boton_compra_consumo = BotonCompra<compra_consumo>("boton_compra_consumo", nave, c => c.comprar_consumo);
		nave.boton_compra_durabilidad = BotonCompra<compra_vida>("boton_compra_durabilidad", nave, c => c.comprar_consumo);
		// This comes after every explicit assignment because it fills only fields that are still
		// null; the rest, such as the level indicators the tests check (handling1,
		// obj_handling1_2), become hidden blank children of nave's object.
		Rellenar(nave);

		// The play and back labels are children of their buttons, and both buttons use
		// carga_escena rather than the sound call.
		traductor.bot_jugar = Texto("bot_jugar", Boton("boton_jugar", () => escena.carga_escena("juego")));
		traductor.bot_select_mode = Texto("bot_select_mode", Boton("boton_volver", () => escena.carga_escena("seleccion_modo")));
	}

	static void Juego()
	{
		var escena = Objeto("cargar_escena").AddComponent<cargar_escena>();
		var traductor = Objeto("traducir_juego").AddComponent<traducir_juego>();
		// The spawn limit sits at y 300 and is shared by generar_aviones and generar_minas; the
		// finish is placed at y 600.
		var limite = Objeto("LimiteEspacio");
		limite.transform.position = new Vector3(0, 300, 0);

		var cohete = Objeto("cohete");
		// The tag lets GameObject.FindGameObjectWithTag("cohete") find the rocket while it is
		// active.
		cohete.tag = "cohete";
		// In Host's physics a pair meets only if one side has a Rigidbody with detectCollisions,
		// so the rocket's body is what lets it meet the finish, which has only a Collider.
		cohete.AddComponent<Collider>();
		cohete.AddComponent<Rigidbody>();
		// Rellenar is never run on PlayerControl, so only the fields assigned in this method are
		// set.
		var control = cohete.AddComponent<PlayerControl>();
		(control.Thrust, control.dinero_por_pack) = (10, 10);
		cohete.AddComponent<generar_aviones>().LimiteEspacio = limite.transform;
		cohete.AddComponent<generar_nubes>().bloque_nubes = 3;
		// This is a second generar_nubes on the same object, with abajo set;
		// GetComponent<generar_nubes>() would return only the first.
		var nubes_abajo = cohete.AddComponent<generar_nubes>();
		(nubes_abajo.bloque_nubes, nubes_abajo.abajo) = (3, true);
		var minas = cohete.AddComponent<generar_minas>();
		(minas.bloque_minas, minas.tiempo_generacion, minas.total_minas_permitido, minas.LimiteEspacio) = (3, 3, 10, limite.transform);
		var items = cohete.AddComponent<generar_items>();
		(items.bloque_items, items.tiempo_generacion) = (1, 3);
		(items.total_latas_gasofa_permitido, items.total_items_reparacion_permitido, items.total_items_potenciadores, items.total_items_dinero) = (3, 10, 2, 5);

		// The camera starts at (0, 3, -10); avion is set before Rellenar runs, so Rellenar keeps
		// it.
		var camara = Objeto("camara");
		camara.transform.position = new Vector3(0, 3, -10);
		camara.AddComponent<Camera>();
		var seguimiento = camara.AddComponent<seguimiento_avion>();
		seguimiento.avion = cohete;
		Rellenar(seguimiento);
		// Any component field of distancia_segun_velocidad gets a component on its own object, not
		// the camera's.
		Rellenar(Objeto("distancia_segun_velocidad").AddComponent<distancia_segun_velocidad>());
		Objeto("base").AddComponent<mover_base>();
		var cuenta = Objeto("cuenta_atras").AddComponent<cuenta_atras>();
		Rellenar(cuenta);
		// The four countdown fields are GameObjects, so Rellenar made them hidden blank children;
		// the loop gives each one a Text with its caption.
		foreach (var (numero, texto) in new[] { (cuenta.Texto_cuenta_atras3, "3"), (cuenta.Texto_cuenta_atras2, "2"), (cuenta.Texto_cuenta_atras1, "1"), (cuenta.Texto_cuenta_GO, "GO!") })
		{
			numero.AddComponent<Text>().text = texto;
		}

		//HUD
		(traductor.coins, control.texto_dinero) = (Texto("coins"), Texto("texto_dinero"));
		(traductor.distancia, control.texto_distancia) = (Texto("distancia"), Texto("texto_distancia"));
		(traductor.life, control.texto_vida) = (Texto("life"), Texto("texto_vida"));
		(traductor.speed, control.texto_velocidad) = (Texto("speed"), Texto("texto_velocidad"));
		(traductor.fuel, control.texto_combustible) = (Texto("fuel"), Texto("texto_combustible"));
		// In the rows above, traducir_juego gets the caption and PlayerControl the value; thrust
		// has a caption only.
		traductor.thurst = Texto("thurst");
		// The record notice starts hidden and carries desactiva_record and its translated Text.
		control.nuevo_record = Objeto("nuevo_record", null, false);
		control.nuevo_record.AddComponent<desactiva_record>();
		traductor.nuevo_record = control.nuevo_record.AddComponent<Text>();

		//FIN DE PARTIDA
		control.panel_fin = Objeto("panel_fin", null, false);
		// panel_fin and both its sub-panels start hidden. Showing panel_fin shows the coin texts
		// and buttons directly under it, but each sub-panel stays hidden until it is activated
		// too.
		control.panel_destruido = Objeto("panel_destruido", control.panel_fin, false);
		traductor.cohete_destruido = Texto("cohete_destruido", control.panel_destruido);
		control.panel_sin_combustible = Objeto("panel_sin_combustible", control.panel_fin, false);
		traductor.out_of_fuel = Texto("out_of_fuel", control.panel_sin_combustible);
		traductor.earned_coins = Texto("earned_coins", control.panel_fin);
		control.dinero_ganado = Texto("dinero_ganado", control.panel_fin);
		traductor.video_monedas_dobles = Texto("video_monedas_dobles", control.panel_fin);
		// Playing again reloads "juego", which Host rebuilds from scratch by running this method.
		traductor.jugar_de_nuevo = Texto("jugar_de_nuevo", Boton("boton_jugar_de_nuevo", () => escena.carga_escena("juego"), control.panel_fin));
		traductor.hangar = Texto("hangar", Boton("boton_hangar", () => escena.carga_escena("menu_ppal"), control.panel_fin));
		// The same word in both languages: traducir_juego leaves it as the scene holds it.
		traductor.hangar.text = "Hangar";

		//META
		var meta = Objeto("meta");
		// The finish is a slab 1000 wide and 100 deep. With the rocket's 1×1×1 box, Overlap needs
		// their centres less than 1 apart in y, so the rocket meets it between y 599 and 601.
		meta.transform.position = new Vector3(0, 600, 0);
		meta.AddComponent<Collider>().size = new Vector3(1000, 1, 100);
		var final = meta.AddComponent<detecta_final>();
		// There are two hidden victory panels: one with "continuar" back to the hangar and one
		// with "denuevo" to replay.
		final.panel_victoria = Objeto("panel_victoria", null, false);
		traductor.victoria_facil = Texto("victoria_facil", final.panel_victoria);
		traductor.continuar = Texto("continuar", Boton("boton_continuar", () => escena.carga_escena("menu_ppal"), final.panel_victoria));
		final.panel_victoria_dificil = Objeto("panel_victoria_dificil", null, false);
		traductor.victoria_dificil = Texto("victoria_dificil", final.panel_victoria_dificil);
		traductor.denuevo = Texto("denuevo", Boton("boton_denuevo", () => escena.carga_escena("juego"), final.panel_victoria_dificil));
	}

	/// <summary>
	/// Host starts an inactive object's scripts only once the object and all its parents are
	/// active.
	/// </summary>
	static GameObject Objeto(string nombre, GameObject padre = null, bool activo = true)
	{
		var objeto = new GameObject(nombre);
		objeto.transform.SetParent(padre?.transform);
		objeto.SetActive(activo);
		return objeto;
	}

	static Text Texto(string nombre, GameObject padre = null)
	{
		return Objeto(nombre, padre).AddComponent<Text>();
	}

	/// <summary>
	/// The button has no Text of its own, so callers add a label child with Texto.
	/// </summary>
	static GameObject Boton(string nombre, Action al_pulsar, GameObject padre = null)
	{
		var boton = Objeto(nombre, padre);
		boton.AddComponent<Button>().onClick.AddListener(al_pulsar);
		return boton;
	}

	/// <summary>
	/// comprar picks a method of the new component, so the delegate is bound to that instance; for
	/// example, c =&gt; c.comprar_fuel gives compra.comprar_fuel. The link to nave goes through the
	/// field named obj_contenedor_cagar_datos_nave.
	/// </summary>
	static GameObject BotonCompra<T>(string nombre, cargar_datos_nave nave, Func<T, Action> comprar) where T : MonoBehaviour
	{
		var boton = Objeto(nombre);
		var compra = boton.AddComponent<T>();
		Asignar(compra, "obj_contenedor_cagar_datos_nave", nave.gameObject);
		boton.AddComponent<Button>().onClick.AddListener(comprar(compra));
		return boton;
	}

	/// <summary>
	/// Solid prefabs get a Collider and a Rigidbody so they can meet the rocket. Each script is
	/// filled as soon as it is added, so a component field finds only the scripts earlier in the
	/// list, or else adds its own.
	/// </summary>
	static GameObject Prefab(string nombre, bool solido, params Type[] scripts)
	{
		var prefab = Objeto(nombre);
		if (solido)
		{
			prefab.AddComponent<Collider>();
			prefab.AddComponent<Rigidbody>();
		}
		foreach (var script in scripts)
		{
			Rellenar(prefab.AddComponent(script));
		}
		Host.AddPrefab(nombre, prefab);
		return prefab;
	}

	static void Asignar(Component componente, string campo, object valor)
	{
		// GetField sees only public fields; a name that matches none gives null, and the call then
		// throws NullReferenceException while the scene is being built.
		componente.GetType().GetField(campo).SetValue(componente, valor);
	}

	/// <summary>
	/// Fills a component's unassigned public fields as the editor would: a GameObject gets a hidden
	/// blank child named after the field, a Text a child that shows it, any other component the
	/// object's own.
	/// </summary>
	static void Rellenar(Component componente)
	{
		// Only public fields are read and only nulls are filled, so bool or int fields and
		// anything already assigned stay as they are; a null field of any other type, such as
		// string, stays null.
		foreach (var campo in componente.GetType().GetFields().Where(c => c.GetValue(componente) == null))
		{
			var objeto = componente.gameObject;
			if (campo.FieldType == typeof(GameObject))
			{
				// The child is hidden, so a script must activate it, and it is named after the
				// field, so tests and output can find it by that name.
				campo.SetValue(componente, Objeto(campo.Name, objeto, false));
			}
			else if (campo.FieldType == typeof(Text))
			{
				campo.SetValue(componente, Texto(campo.Name, objeto));
			}
			else if (typeof(Component).IsAssignableFrom(campo.FieldType))
			{
				// A component of that type already on the object is reused, so two fields of the
				// same type share it; a new one is added only when there is none.
				campo.SetValue(componente, objeto.GetComponent(campo.FieldType) ?? objeto.AddComponent(campo.FieldType));
			}
		}
	}
}
