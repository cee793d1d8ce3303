// Builds the game's scenes in code, as the Unity editor's scene files would: only the objects, components,
// prefabs and field values that the scripts use, under the names they raycast for and find. Sprites, audio
// and animation clips set in the inspector are blank placeholders named for what they show.
using System;
using System.Linq;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Only these three names build a scene; any other name, including null or a different case
	/// such as "loading", throws ArgumentException before anything is made.
	/// </summary>
	public static void Build(string name)
	{
		switch (name)
		{
			case "Loading": Loading(); break;
			case "Escena": Escena(); break;
			case "Player_edit": PlayerEdit(); break;
			default: throw new ArgumentException("no scene named " + name);
		}
	}

	// ---- building blocks -------------------------------------------------------------------------------

	static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		// The parent is set before localPosition, so x, y, z are relative to the parent; with no
		// parent they are world coordinates.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

	/// <summary>
	/// Makes a TextMesh whose text starts empty unless given, so a script or adapter_idiomas can
	/// fill it later.
	/// </summary>
	static GameObject Text(string name, GameObject parent, float x, float y, float z = 0, string text = "")
	{
		var go = Obj(name, parent, x, y, z);
		Add<TextMesh>(go).text = text;
		return go;
	}

	/// <summary>
	/// A null sprite leaves the renderer blank, for a script to assign later; otherwise the sprite
	/// is a placeholder carrying only its name.
	/// </summary>
	static GameObject Picture(string name, GameObject parent, float x = 0, float y = 0, float z = 0, string sprite = null)
	{
		var go = Obj(name, parent, x, y, z);
		Add<SpriteRenderer>(go).sprite = sprite == null ? null : Art(sprite);
		return go;
	}

	/// <summary>A button: a sprite with a collider where a finger can reach it.</summary>
	static GameObject Button(string name, GameObject parent, float x, float y, float z = 0, float width = 1.2f, float height = 0.6f)
	{
		var go = Picture(name, parent, x, y, z, "boton");
		// The collider has zero depth, and its width and height are in the object's local units:
		// 1.2 by 0.6 unless the caller passes a size.
		Add<BoxCollider>(go).size = new Vector3(width, height, 0);
		return go;
	}

	/// <summary>A text that adapter_idiomas fills with BD.GET_IDIOM(id).</summary>
	static GameObject Label(GameObject parent, int id, float x, float y, float z = 0)
	{
		// The object's name comes from the id alone, so two labels with the same id share a name.
		// Id 78 appears in aviso_logro and in aviso_fin, and id 25 in aviso_info and on
		// Button_info.
		var go = Text("texto_" + id, parent, x, y, z);
		Add<adapter_idiomas>(go).id = id;
		return go;
	}

	/// <summary>
	/// Returns the object it was given, so it can be assigned inline. MakePrefab takes out only the
	/// tree as it stands at the call, so every child must be added before this.
	/// </summary>
	static GameObject Prefab(GameObject go)
	{
		Engine.MakePrefab(go);
		return go;
	}

	/// <summary>A dialog prefab: instantiated at (7,0,0), its content stands at the screen's centre, in front.</summary>
	static GameObject Dialog(string name, out GameObject content)
	{
		var root = Obj(name);
		// The offset cancels the instantiation point: a root placed at (7,0,0) puts the content at
		// x = 7 - 7 = 0 and z = -7. That is in front of the HUD (-5) and the menu (-3), and still
		// beyond the camera at -10.
		content = Obj("contenido", root, -7, 0, -7);
		return root;
	}

	/// <summary>
	/// Sprites and clips here are placeholders: each one carries only its name.
	/// </summary>
	static Sprite Art(string name) { return new Sprite { name = name }; }
	static Sprite[] Arts(params string[] names) { return names.Select(Art).ToArray(); }
	static AudioClip Clip(string name) { return new AudioClip { name = name }; }

	static void MainCamera() { Add<Camera>(Obj("Main Camera", null, 0, 0, -10)); }

	// ---- Loading -------------------------------------------------------------------------------------------

	static void Loading()
	{
		MainCamera();
		var chooser = Obj("IDIOMA");
		// The two flags are named BANDERA_ES and BANDERA_EN, the same names as the flags in the
		// settings' language dialog.
		Button("BANDERA_ES", chooser, -8, 0, -1, 1.5f, 1);
		Button("BANDERA_EN", chooser, -6, 0, -1, 1.5f, 1);
		// The chooser and its flags leave the scene as a prefab, and Loading receives it through
		// GO_IDIOMA.
		Add<Loading>(Obj("Loading")).GO_IDIOMA = Prefab(chooser);
	}

	// ---- Player_edit (the character editor) -------------------------------------------------------------------

	static void PlayerEdit()
	{
		MainCamera();
		var root = Obj("Player_edit");
		var editor = Add<Player_edit>(root);
		// An empty object at the centre, given to Player_edit as its target transform.
		editor.target = Obj("nombre", root, 0, 0).transform;
		editor.style = new GUIStyle();
		string[] left = { "PL_S_M", "PL_C_A", "PL_T_A", "PL_P_D", "PL_P_A" }, right = { "PL_S_H", "PL_C_B", "PL_T_B", "PL_P_I", "PL_P_B" };
		// Five rows of paired buttons, left at x -2 and right at x 2. The rows fall from y 3 in
		// steps of 1.2: 3, 1.8, 0.6, -0.6, -1.8. GUARDAR sits below them at y -4.
		for (int i = 0; i < left.Length; i++)
		{
			Button(left[i], root, -2, 3 - i * 1.2f);
			Button(right[i], root, 2, 3 - i * 1.2f);
		}
		Button("GUARDAR", root, 0, -4);
	}

	// ---- Escena (the game) ------------------------------------------------------------------------------------

	static void Escena()
	{
		MainCamera();
		// The camera is looked up by name so its Camera component can be handed to Toast further
		// down.
		var camera = GameObject.Find("Main Camera");
		Add<BD>(Obj("BD"));

		// The HUD sits at z -5, in front of the office (9), the player (4) and the menu (-3).
		var hud = Obj("HUD", null, 0, 0, -5);
		var contador = Picture("contador", hud, 0, 4.6f, 0, "moneda");
		var contador_gemas = Picture("contador_gemas", hud, -2.2f, 4.6f, 0, "gema");
		var variables = Add<varS>(Obj("varS"));
		variables.style = new GUIStyle(); variables.style2 = new GUIStyle(); variables.style3 = new GUIStyle();
		variables.style4_ticket = new GUIStyle(); variables.style5 = new GUIStyle();

		// The office: a tap anywhere behind everything else signs a contract.
		Button("CLIC_BIEN", null, 0, 0, 20, 5.7f, 10);
		var oficina = Obj("Oficina", null, 0, 0, 9);
		var escenario = Add<Escenario>(oficina);
		// Twelve items named objeto_01 to objeto_12. Column is i % 4 and row is i / 4 (integer
		// division). For i=1: x=(1-1.5)*1.3=-0.65, y=-1.5. For i=4: x=-1.95, y=0. For i=12:
		// x=-1.95, y=3. The first row therefore holds only items 1–3 and the last only item 12.
		// Each later item sits 0.1 nearer the camera.
		escenario.objetos = Enumerable.Range(1, 12).Select(i => Picture("objeto_" + i.ToString("D2"), oficina, (i % 4 - 1.5f) * 1.3f, (i / 4 - 1) * 1.5f, -i * 0.1f)).ToArray();
		Add<Editar>(Picture("Editar", null, 0, 0, 7, "editar"));

		var jugador = Picture("player", null, 0, -1.5f, 4, "player");
		// The Animator given to player is on the same object as the player component.
		Add<player>(jugador).animator = Add<Animator>(jugador);
		var pelo = Picture("pelo", jugador, 0, 1, -0.1f, "pelo");
		// The hat starts without a sprite and is given the hair object it belongs with.
		Add<anim_sombrero>(Picture("sombrero", jugador, 0, 1.2f, -0.2f)).pelo = pelo;

		var medallas = Obj("Medallas", null, 0, 3, 6);
		var escaparate = Add<escenario_medallas>(medallas);
		var clip = new AnimationClip { name = "medalla" };
		// Ten medals spaced 0.5 apart around x 0: i=1 gives (1-5.5)*0.5=-2.25, and i=10 gives
		// 2.25. Each has an anim_logros whose tipo is i, plus an Animator, and all of them share
		// one Animation clip.
		escaparate.Go_medallas = Enumerable.Range(1, 10).Select(i =>
		{
			var medalla = Picture("medalla_" + i, medallas, (i - 5.5f) * 0.5f, 0);
			var anim = Add<anim_logros>(medalla);
			anim.tipo = i;
			anim.animator = Add<Animator>(medalla);
			Add<Animation>(medalla).clip = clip;
			return medalla;
		}).ToArray();

		var sirena = Obj("sirena", null, 0, 0, -1);
		Add<AudioSource>(sirena);
		var siren = Add<sirenafinal>(sirena);
		siren.sirena_a = new[] { Clip("sirena") };
		// Two particle lights, at x -8 and x 8, both at y 4 above the siren.
		siren.GO_ROJO = Obj("luz_roja", sirena, -8, 4); Add<ParticleSystem>(siren.GO_ROJO);
		siren.GO_AZUL = Obj("luz_azul", sirena, 8, 4); Add<ParticleSystem>(siren.GO_AZUL);

		var sonido = Obj("sound");
		Add<AudioSource>(sonido);
		var musica = Add<sound>(sonido);
		// An array's order is its index: musica[3] is musica_evento and musica[4] is musica_menu.
		musica.musica = new[] { Clip("musica_juego_1"), Clip("musica_juego_2"), Clip("musica_juego_3"), Clip("musica_evento"), Clip("musica_menu") };
		string[] efectos = { "moneda", "menu", "error", "gema", "maletin", "sobre", "compra", "monedas", "firma_1", "firma_2", "firma_3",
			"reto", "nuevo_item", "aleteo", "sfx_14", "ruleta", "premio", "ouch", "multa", "enchufe", "enchufe_cazado", "final", "evento_final", "sfx_23", "logro" };
		// The 25 effects keep their positions as indexes. sfx_14 and sfx_23 are blank names
		// standing at positions 14 and 23.
		musica.sfx = efectos.Select(Clip).ToArray();

		// Prefabs of the flying coins, gems and particles.
		var moneda = Obj("moneda");
		// The coin prefab: a picture with two texts in front of it, texto_n set 0.02 right of and
		// 0.02 below texto. Its destino is the HUD coin counter, which stays in the scene.
		var efecto = Add<efecto_moneda>(moneda);
		efecto.texto = Text("texto", moneda, 0, 0.3f, -0.1f);
		efecto.texto_n = Text("texto_n", moneda, 0.02f, 0.28f, -0.05f);
		efecto.moneda = Picture("imagen", moneda, 0, 0, 0, "moneda");
		efecto.destino = contador;
		Prefab(moneda);
		// MONEDACA flies to the same coin counter and also carries girarmoneda.
		var particula = Picture("MONEDACA", null, 0, 0, 0, "moneda");
		Add<efecto_particula>(particula).destino = contador;
		Add<girarmoneda>(particula);
		Prefab(particula);
		var favor = Picture("favores", null, 0, 0, 0, "gema");
		// The gem prefab flies to the gem counter instead.
		Add<Efecto_favores>(favor).destino = contador_gemas;
		Prefab(favor);

		var particulas = Obj("Particulas", null, 0, 0, -6);
		Add<ParticleSystem>(particulas);
		var emisor = Add<Particulas>(particulas);
		// By this point moneda and MONEDACA are prefabs, so both emitters receive templates, not
		// scene objects.
		emisor.moneda = moneda;
		emisor.MONEDACA = particula;
		var salida = Obj("particulas_out", null, 0, 0, -6);
		Add<ParticleSystem>(salida);
		var multa = Add<particulas_out>(salida);
		multa.moneda = moneda;
		multa.texto_resta = Text("texto_resta", salida, 0, 3);

		// The toast starts at x 8 and z -8, nearest of all these layers.
		var toast = Obj("Toast", null, 8, 3.2f, -8);
		var aviso = Add<Toast>(toast);
		aviso.mycamera = camera.GetComponent<Camera>();
		aviso.GO_TEXT_msg = Text("texto_logro", toast, 0, 0);

		// Order matters here. Events finds "plugins" and Menu finds "input_adapter", and both of
		// those objects are made in Dialogs.
		Dialogs(hud, moneda, favor);
		Events();
		Menu();
		Add<top_php>(Obj("top_php"));
	}

	static void Dialogs(GameObject hud, GameObject moneda, GameObject favores)
	{
		// evento_logros comes before input_adapter: the play time is counted in the frame that wins the game.
		GameObject c;
		var logros = Add<evento_logros>(Obj("evento_logros"));
		// The HUD's challenge text and icon. AllSprite holds the five challenge icons, and
		// Challenge shares this same array with three dialogs.
		logros.Go_TEXT = Text("reto", hud, 0.3f, 4);
		logros.Go_icono = Picture("icono_reto", hud, -0.6f, 4);
		logros.AllSprite = Arts("reto_firmar", "reto_invertir", "reto_sobres", "reto_boli", "reto_ruleta");
		var bienvenida = Dialog("aviso_bienvenida", out c);
		// Labels 27 to 33 fall from y 3 in steps of 0.5, so label 33 ends at y 0.
		for (int i = 27; i <= 33; i++) Label(c, i, 0, 3 - (i - 27) * 0.5f);
		Challenge(c, logros.AllSprite);
		var rebuena = Dialog("aviso_rebienvenida", out c);
		// Labels 44 to 47 fall from y 3 to y 1.5.
		for (int i = 44; i <= 47; i++) Label(c, i, 0, 3 - (i - 44) * 0.5f);
		Add<veracabar>(Text("acaba", c, 0, 0.8f));
		Challenge(c, logros.AllSprite);
		var logro = Dialog("aviso_logro", out c);
		Label(c, 78, 0, 2.5f); Label(c, 77, 0, 2);
		Challenge(c, logros.AllSprite);
		// The three welcome and achievement dialogs become prefabs only now, after Challenge has
		// added their children.
		logros.Go_evento_Bienvenida = Prefab(bienvenida);
		logros.Go_evento_REBUENA = Prefab(rebuena);
		logros.Go_evento_Logro = Prefab(logro);
		var input = Add<input_adapter>(Obj("input_adapter"));
		// pos_in is an empty point at y -1, z -6, given to input_adapter.
		input.pos_in = Obj("pos_in", null, 0, -1, -6);
		input.GO_favores = favores;
		input.moneda = moneda;
		input.time_banner = Text("time_banner", hud, 0, -3.9f);
		input.GO_TEXT_Evento = Text("GO_TEXT_Evento", hud, 0, 3.6f);
		var plugins = Obj("plugins");
		// One "plugins" object holds the store window and four ad components. input_adapter keeps
		// a reference to each, and Evento_maletin later finds the Unity Ads one here by name.
		input.soomla = Add<Soomla.Store.Example.ExampleWindow>(plugins);
		input.admob = Add<Mio_admob>(plugins);
		input.unityads = Add<mio_unityads>(plugins);
		input.colonyads = Add<mio_colony>(plugins);
		input.cbads = Add<Mio_cb>(plugins);

		var boton_menu = Obj("boton_menu", null, 0, 0, 3);
		// The menu button shares input_adapter's admob component.
		Add<evento_boton_menu>(boton_menu).admob = input.admob;
		Button("Button_menu", boton_menu, 0, -4.4f);

		var salir = Dialog("aviso_salir", out c);
		Label(c, 86, 0, 1); Button("aviso3_ok", c, -1, -1); Button("aviso3_no", c, 1, -1);
		var final = Dialog("aviso_evento_final", out c);
		// The end-of-event dialog: three labels and a single button.
		Label(c, 34, 0, 2); Label(c, 35, 0, 1); Label(c, 36, 0, 0.5f); Button("boton_evento_final", c, 0, -1.5f);
		var fin = Dialog("aviso_fin", out c);
		var cierre = Add<aviso_fin>(fin);
		// aviso_fin gets a time text, an icon and four end sprites, final_0 to final_3.
		cierre.Go_TIME = Text("tiempo", c, 0, 0.5f);
		cierre.Go_ICONO = Picture("icono", c, 0, 1.5f);
		cierre.SP_ICONOS_FINAL = Arts("final_0", "final_1", "final_2", "final_3");
		Label(c, 78, 0, 2.5f); Button("boton_final_ok", c, -1, -2); Label(c, 80, -1, -2.5f);
		Button("boton_final_share", c, 1, -2); Label(c, 79, 1, -2.5f);
		var consejo = Dialog("aviso_consejo", out c);
		for (int i = 61; i <= 64; i++) Label(c, i, 0, 2 - (i - 61) * 0.5f);
		Button("boton_aviso_consejo", c, 0, -2);
		var reset = Dialog("aviso_reset", out c);
		// msg_reset gets four text lines at y 2, 1.5, 1 and 0.5.
		Add<msg_reset>(reset).GO_text = Enumerable.Range(0, 4).Select(i => Text("linea_" + i, c, 0, 2 - i * 0.5f)).ToArray();
		Button("boton_reset_ok", c, -1, -1.5f); Button("boton_reset_no", c, 1, -1.5f);
		var info = Dialog("aviso_info", out c);
		// This button has the same name as the one in aviso_consejo, so anything matching by name
		// treats the two alike.
		Label(c, 25, 0, 2); Button("boton_aviso_consejo", c, 0, -2);
		var comprar = Dialog("aviso_comprar", out c);
		Label(c, 21, 0, 1); Button("boton_C_ok", c, -1, -1.5f); Label(c, 15, -1, -2); Button("boton_C_NO", c, 1, -1.5f); Label(c, 7, 1, -2);
		// Each dialog's index is its place in this array: salir 0, final 1, fin 2, consejo 3,
		// reset 4, info 5, comprar 6. Each one leaves the scene as a prefab.
		input.GO_aviso = new[] { salir, final, fin, consejo, reset, info, comprar }.Select(Prefab).ToArray();

	}

	/// <summary>The challenge in a dialog: its icon and text (aviso_msg) and the button that closes it.</summary>
	static void Challenge(GameObject content, Sprite[] icons)
	{
		// aviso_msg goes on the content, not on the dialog's root. icons is passed on as the same
		// array object, not a copy.
		var msg = Add<aviso_msg>(content);
		msg.Go_TEXT = Text("reto", content, 0.3f, -0.5f);
		msg.Go_icono = Picture("icono", content, -1.2f, -0.5f);
		msg.AllSprite = icons;
		Button("boton_aviso_logro", content, 0, -2);
	}


	/// <summary>The random events: envelopes with their cards, briefcases with their ad cards, plugs.</summary>
	static void Events()
	{
		var carta = Obj("carta");
		// The card carries both Efecto_carta and js_concurso on one object.
		Add<Efecto_carta>(carta);
		var concurso = Add<js_concurso>(carta);
		concurso.GO_texto_Titulo = Text("titulo", carta, 0, 1.6f);
		concurso.GO_texto_SubTitulo = Text("subtitulo", carta, 0, 1.2f);
		concurso.GO_texto_Descripcion = Enumerable.Range(0, 3).Select(i => Text("descripcion_" + i, carta, -1.5f, 0.6f - i * 0.4f)).ToArray();
		concurso.GO_button_I = Button("button_ok", carta, -1, -1.5f, -1, 1.6f, 1);
		// The value texts are children of their buttons, so they move with them.
		concurso.GO_texto_X = Text("valor_x", concurso.GO_button_I, 0, 0.3f, -0.1f);
		concurso.GO_texto_S = Text("valor_s", concurso.GO_button_I, 0, 0, -0.1f);
		concurso.GO_texto_OK = Text("valor_ok", concurso.GO_button_I, 0, -0.3f, -0.1f);
		concurso.GO_button_D = Button("button_no", carta, 1, -1.5f, -1, 1.6f, 1);
		concurso.GO_texto_M_X = Text("valor_m_x", concurso.GO_button_D, 0, 0.2f, -0.1f);
		concurso.GO_texto_M_F = Text("valor_m_f", concurso.GO_button_D, 0, -0.2f, -0.1f);
		// One card prefab serves both events: it is the Concurso of the envelope and the Promo_Ads
		// of the briefcase.
		Prefab(carta);

		var sobre = Button("sobre", null, 0, 0, 0, 1, 1);
		var efecto = Add<Efecto_sobre>(sobre);
		efecto.animator = Add<Animator>(sobre);
		efecto.Concurso = carta;
		efecto.Marca = Picture("marca", sobre, 0, 0, -0.1f);
		// evento_sobre's Concurso holds the envelope prefab, whereas Efecto_sobre's Concurso holds
		// the card.
		Add<evento_sobre>(Obj("evento_sobre")).Concurso = Prefab(sobre);

		var maletin = Button("maletin", null, 0, 0, 0, 1, 1);
		Add<Efecto_maletin>(maletin).Promo_Ads = carta;
		var eventos = Obj("eventos");
		// One "eventos" object carries both Evento_maletin and Evento_enchufes.
		var maletines = Add<Evento_maletin>(eventos);
		maletines.maletin = Prefab(maletin);
		// This needs Dialogs to have run first, or the "plugins" lookup fails.
		maletines.unityads = GameObject.Find("plugins").GetComponent<mio_unityads>();

		var serpiente = Button("Serpiente", null, 0, 0, 0, 1, 0.6f);
		Add<efecto_serpiente>(serpiente);
		Add<Evento_enchufes>(eventos).enchufes = Prefab(serpiente);
	}

	/// <summary>The menu: slides in from x=7; Menu_adapter slides its nine panels by in_menu.</summary>
	static void Menu()
	{
		var menu = Obj("MENU", null, 7, 0, -3);
		// The menu is hooked to input_adapter by name, so Dialogs must have made input_adapter
		// first.
		GameObject.Find("input_adapter").GetComponent<input_adapter>().GO_MENU = menu;
		Button("Button_salir_menu", menu, -2.1f, 4.3f, -0.5f);
		Label(menu, 7, -2.1f, 3.8f);
		var menus = Obj("Menus", menu);
		var adapter = Add<Menu_adapter>(menus);
		// The background sits at local z 1, behind the panels.
		adapter.Go_FONDO = Picture("fondo_menu", menus, 0, 0, 1, "fondo_menu");
		string[] names = { "Menu_principal", "Menu_Boli", "Menu_Invest", "Menu_Store", "Menu_Stats", "Menu_Ruleta", "Menu_Ajustes", "Menu_Bussine", "Menu_Logros" };
		// Panel 0 starts at local x 0 and every other panel at 6.5, off to the side.
		adapter.Go_MENUS = names.Select((n, i) => Obj(n, menus, i == 0 ? 0 : 6.5f)).ToArray();
		var p = adapter.Go_MENUS;

		// 0: the main menu's buttons, with the badge of the settings' free gems.
		Label(p[0], 8, 0, 4);
		string[] buttons = { "Button_Boli", "Button_Invest", "Button_Bussine", "Button_Store", "Button_Ruleta", "Button_Stats", "Button_Logros", "Button_Ajustes" };
		int[] titles = { 0, 4, 3, 1, 5, 6, 87, 2 };
		for (int i = 0; i < buttons.Length; i++)
		{
			// Two columns at x -1.2 and x 1.2. The row is i / 2: buttons 0–1 at y 2.4, 2–3 at 1.0,
			// 4–5 at -0.4, 6–7 at -1.8.
			var b = Button(buttons[i], p[0], i % 2 == 0 ? -1.2f : 1.2f, 2.4f - i / 2 * 1.4f, 0, 2, 1);
			// titles runs parallel to buttons, so Button_Logros gets id 87, the same title as
			// panel 8.
			Label(b, titles[i], 0, 0, -0.1f);
		}
		// The badge is found on the Button_Ajustes made in the loop above. Twitter and valorar
		// both receive this one TextMesh as GO_text_aviso.
		var badge = Text("aviso_gemas", GameObject.Find("Button_Ajustes"), 0.8f, 0.4f, -0.2f, "+5");

		// 1: the pen.
		Label(p[1], 0, 0, 4);
		var boli = Add<Mejora_boli>(p[1]);
		// The current pen is shown at x -1 and the next pen at x 1, with the cost between them
		// below.
		boli.Go_icono = Picture("boli", p[1], -1, 2.5f);
		boli.Go_nivel = Text("nivel", p[1], -1, 1.5f);
		boli.Go_valor = Text("valor", p[1], -1, 0.8f);
		boli.Go_icono_next = Picture("boli_next", p[1], 1, 2.5f);
		boli.Go_nivel_next = Text("nivel_next", p[1], 1, 1.5f);
		boli.Go_valor_next = Text("valor_next", p[1], 1, 0.8f);
		boli.Go_coste = Text("coste", p[1], 0, -0.5f);
		Button("Button_Boli_NEXT", p[1], 0, -1.5f, 0, 2, 1);
		GameObject c;
		var nuevo = Dialog("aviso_item", out c);
		Add<aviso_item>(nuevo).icono = Picture("icono", c, 0, 1);
		Label(c, 84, 0, 2.2f);
		Button("boton_aviso_item", c, 0, -1.5f);
		boli.Go_aviso = Prefab(nuevo);

		// 2: the investments: constructor makes 20 cells around the panel's centre.
		Label(p[2], 4, 0, 4);
		var invest = Add<constructor>(p[2]);
		invest.Parent = Obj("celdas", p[2]);
		// The cell is built at the root, then made a prefab for constructor to copy into celdas.
		var cell = Button("INVEST", null, 0, 0, 0, 1.2f, 1.1f);
		var celda = Add<Mejoras_invest>(cell);
		celda.GO_fondo = Picture("fondo", cell, 0, 0, 0.1f, "celda");
		celda.GO_icono = Picture("icono", cell, -0.07f, -0.07f, -0.1f);
		celda.GO_nombre = new[] { Text("nombre_0", cell, 0, 0.45f, -0.1f), Text("nombre_1", cell, 0, 0.3f, -0.1f) };
		celda.GO_unidad = Text("nivel", cell, 0, -0.35f, -0.1f);
		// The large view sits 6 nearer the camera than its cell. It holds the cost, value and
		// total texts and the buy button.
		celda.GO_GRANDE = Obj("grande", cell, 0, 0, -6);
		celda.GO_coste = Text("coste", celda.GO_GRANDE, 0, -0.5f);
		celda.GO_valor = Text("valor", celda.GO_GRANDE, -0.8f, -0.2f);
		celda.GO_current = Text("total", celda.GO_GRANDE, 0.8f, -0.2f);
		Button("Button_invest_comprar", celda.GO_GRANDE, 0, -1.1f, 0, 1.6f, 0.6f);
		invest.Cell = Prefab(cell);

		// 3: the store.
		Label(p[3], 1, 0, 4);
		for (int i = 1; i <= 5; i++)
		{
			// Five buttons at y = 3.2 - i: 2.2, 1.2, 0.2, -0.8, -1.8. Only the first four get
			// labels, with ids 17 to 20.
			var b = Button("Button_store_" + i, p[3], 0, 3.2f - i, 0, 3, 0.8f);
			if (i <= 4) Label(b, 16 + i, 0, 0, -0.1f);
		}
		var tickets = Button("Button_store_6", p[3], 0, -3, 0, 3, 0.8f);
		// The sixth button carries two tienda texts: tipo 2 showing "5" above, and tipo 1 showing
		// "50" below.
		Shop(tickets, 2, "5", 0.2f); Shop(tickets, 1, "50", -0.2f);

		// 4: the statistics and the three endings.
		Label(p[4], 9, 0, 4);
		var stats = Add<estadisticas>(p[4]);
		// Eight stat lines fall from y 3 in steps of 0.6, down to y -1.2.
		stats.text = Enumerable.Range(0, 8).Select(i => Text("stat_" + i, p[4], -2.5f, 3 - i * 0.6f)).ToArray();
		// Three ending buttons f1 to f3 at x -1.5, 0 and 1.5. The ending sprites number four.
		stats.Go_final = Enumerable.Range(1, 3).Select(i => Button("f" + i, p[4], (i - 2) * 1.5f, -2.5f, 0, 1.2f, 1.2f)).ToArray();
		stats.SP_final = Arts("final_0", "final_1", "final_2", "final_3");
		var ver = Dialog("ver_final", out c);
		var vista = Add<aviso_ver_final>(ver);
		vista.Go_TITULO = Text("titulo", c, 0, 2);
		vista.Go_DESC = Text("descripcion", c, 0, 0);
		vista.Go_ICONO = Picture("icono", c, 0, 1);
		// The view dialog shares the same sprite array as the statistics.
		vista.SP_ICONOS_FINAL = stats.SP_final;
		Button("boton_view_OK", c, 0, -2);
		stats.PF_view_final = Prefab(ver);

		// 5: the wheel of fortune.
		Label(p[5], 5, 0, 4);
		var rueda = Picture("ruleta", p[5], 0, 1, 0, "ruleta");
		var ruleta = Add<Ruleta>(rueda);
		ruleta.Go_ticket = Text("tickets", p[5], 0, -1.2f);
		var girar = Button("Button_Ruleta_Girar_parar", p[5], 0, -2.2f, 0, 2, 0.8f);
		ruleta.Go_girar = Text("texto_girar", girar, 0, 0, -0.1f);
		Label(Button("Button_Ruleta_Comprar", p[5], 0, -3.3f, 0, 2, 0.8f), 72, 0, 0, -0.1f);
		// Each of the two prizes is its own dialog prefab, built by Prize.
		ruleta.Go_premio = new[] { Prize("premio_gemas"), Prize("premio_dinero") };

		// 6: the settings.
		Label(p[6], 2, 0, 4);
		var ajuste = Add<ajustes>(p[6]);
		ajuste.Go_Boton_music = Button("Button_Ajustes_sonido", p[6], -1.2f, 2.6f, 0, 2, 0.8f);
		ajuste.Go_TEXT_music = Text("texto_musica", ajuste.Go_Boton_music, 0, 0, -0.1f);
		ajuste.Go_Boton_sfx = Button("Button_Ajustes_sfx", p[6], 1.2f, 2.6f, 0, 2, 0.8f);
		ajuste.Go_TEXT_sfx = Text("texto_sfx", ajuste.Go_Boton_sfx, 0, 0, -0.1f);
		Label(Button("Button_Ajustes_idiom", p[6], -1.2f, 1.4f, 0, 2, 0.8f), 74, 0, 0, -0.1f);
		Label(Button("Button_Ajustes_reset", p[6], 1.2f, 1.4f, 0, 2, 0.8f), 26, 0, 0, -0.1f);
		var tw = Button("Button_Ajustes_twitter", p[6], -1.2f, 0.2f, 0, 2, 0.8f);
		// The twitter component sits on the "+5" text; its GO_text is the caption beside it.
		var tw_text = Add<twitter>(Text("twitter_gemas", tw, 0.6f, 0.3f, -0.1f, "+5"));
		tw_text.GO_text = Text("twitter", tw, 0, 0, -0.1f, "Twitter").GetComponent<TextMesh>();
		tw_text.GO_text_aviso = badge.GetComponent<TextMesh>();
		var va = Button("Button_Ajustes_valora", p[6], 1.2f, 0.2f, 0, 2, 0.8f);
		var va_text = Add<valorar>(Text("valora_gemas", va, 0.6f, 0.3f, -0.1f, "+5"));
		// valorar's GO_text is a label, so adapter_idiomas also writes into that TextMesh.
		va_text.GO_text = Label(va, 85, 0, 0, -0.1f).GetComponent<TextMesh>();
		va_text.GO_text_aviso = badge.GetComponent<TextMesh>();
		Label(Button("Button_info", p[6], -1.2f, -1, 0, 2, 0.8f), 25, 0, 0, -0.1f);
		Button("Button_help", p[6], 1.2f, -1, 0, 2, 0.8f);
		var idioma = Dialog("idioma", out c);
		// A full-size background sits behind the two flags, which stand 1 unit nearer the camera
		// than it.
		Button("fondo_idiom", c, 0, 0, 0.5f, 5.7f, 10);
		Button("BANDERA_ES", c, -1, 0, -0.5f, 1.5f, 1);
		Button("BANDERA_EN", c, 1, 0, -0.5f, 1.5f, 1);
		ajuste.Go_IDIOM = Prefab(idioma);

		// 7: the office editing: the items to choose (GO_select) and their three variants (GO_edit).
		Label(p[7], 3, 0, 4);
		var editar = Obj("editar", p[7]);
		var edit = Add<Mejoras_edit>(editar);
		edit.GO_select = Obj("seleccion", editar);
		string[] items = { "Add_basura", "Add_poster", "Add_lampara", "Add_puerta", "Add_caja", "Add_mesa", "Add_sobre", "Add_estante", "Add_maletin", "Add_bolsas", "Add_animal", "Add_sombrero" };
		for (int i = 0; i < items.Length; i++)
		{
			// Three columns at x -1.5, 0 and 1.5. The row is i / 3: y 2.4, 1.2, 0 and -1.2.
			var b = Button(items[i], edit.GO_select, (i % 3 - 1) * 1.5f, 2.4f - i / 3 * 1.2f, 0, 1.2f, 1);
			// Only the first nine items get a bussine_new, with ids 1 to 9 and icons item_1 to
			// item_9. Add_bolsas, Add_animal and Add_sombrero get none.
			if (i >= 9) continue;
			var nuevo_item = Add<bussine_new>(b);
			nuevo_item.id = i + 1;
			nuevo_item.ico = Art("item_" + (i + 1));
			nuevo_item.ico_new = Art("item_" + (i + 1) + "_nuevo");
		}
		// The variant view starts at local x 7, beside the item grid.
		edit.GO_edit = Obj("edicion", editar, 7, 0);
		edit.GO_bonus = Text("bonus", edit.GO_edit, 0, 2.5f, 0, "+5%");
		edit.GO_imagen = Enumerable.Range(0, 3).Select(i => Picture("imagen_" + i, edit.GO_edit, (i - 1) * 1.5f, 1)).ToArray();
		edit.GO_texto = Enumerable.Range(0, 3).Select(i => Text("texto_" + i, edit.GO_edit, (i - 1) * 1.5f, -0.2f)).ToArray();
		// Buttons Button_colocar1 to Button_colocar3 line up with the three images.
		for (int i = 1; i <= 3; i++) Button("Button_colocar" + i, edit.GO_edit, (i - 2) * 1.5f, -1.2f, 0, 1.2f, 0.8f);

		// 8: the achievements: constructor_logros makes 20 cells around the panel's centre.
		Label(p[8], 87, 0, 4);
		var logros = Add<constructor_logros>(p[8]);
		logros.Parent = Obj("celdas", p[8]);
		var medalla = Button("LOGROS", null, 0, 0, 0, 1.2f, 1.3f);
		var logro = Add<Logros_cell>(medalla);
		logro.GO_fondo = Picture("fondo", medalla, 0, 0, 0.1f, "celda");
		logro.GO_icono = Picture("icono", medalla, -0.07f, -0.07f, -0.1f);
		logro.GO_linea1 = Text("linea1", medalla, 0, 0.45f, -0.1f);
		logro.GO_linea2 = Text("linea2", medalla, 0, 0.3f, -0.1f);
		logro.GO_porcentaje = Text("porcentaje", medalla, 0, -0.4f, -0.1f);
		logro.GO_GRANDE = Obj("grande", medalla, 0, 0, -6);
		// The large view starts hidden; Logros_cell's entrar coroutine shows it.
		logro.GO_GRANDE.active = false;
		logros.Cell = Prefab(medalla);
	}

	static void Shop(GameObject button, int tipo, string valor, float y)
	{
		// Each price text carries its own tienda, holding the tipo and the value it shows.
		var shop = Add<tienda>(Text("tienda_" + tipo, button, 0, y, -0.1f));
		shop.tipo = tipo;
		shop.valor = valor;
	}

	static GameObject Prize(string name)
	{
		GameObject c;
		var prize = Dialog(name, out c);
		// aviso_js goes on the prize's root, and its text shows in the centre of the content.
		Add<aviso_js>(prize).GO_Texto = Text("valor", c, 0, 0);
		Button("boton_R_ok", c, 0, -1.5f);
		return Prefab(prize);
	}
}
