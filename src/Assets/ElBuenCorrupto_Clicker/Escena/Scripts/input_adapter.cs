/*
 * Drives the game's input and timing every frame. Update sends touches and mouse clicks through
 * camera raycasts to handlers chosen by the name of the object hit. A once-per-second passive tick
 * adds valor_pass to varS.SCORE, and a second one-second timer refreshes the click-rate average,
 * the banner countdown and varS.STATE. Score, currency (varS.ENCHUFE), menu layers and event ids
 * are shared with other scripts through static fields, so they outlive a scene reload and are
 * reset by hand, as the ending and language handlers do. Event cards end in accionevento_ok or
 * accionevento_no, which start timed tap or passive multipliers that titular counts down. Once
 * varS.WINNER is nonzero, Update switches to an ending mode where taps go to clic_ray_final.
 */
using UnityEngine;

[System.Serializable]
public class input_adapter : MonoBehaviour
{
	public static bool mobbanner;

	public GameObject Banner;

	public GameObject pos_in;

	public GameObject GO_favores;

	public GameObject time_banner;

	/// <summary>
	/// Copied from GO_favores in Start so the static crearfavores_static can spawn the same prefab;
	/// it stays null until an instance's Start has run.
	/// </summary>
	public static GameObject GO_favores_static;

	private bool lapsus;

	public GameObject GO_TEXT_Favores;

	public GameObject GO_TEXT_Evento;

	/// <summary>
	/// Taps still needed in the ending mode. It is static, so boton_final_ok sets it back to 1000
	/// before reloading the scene.
	/// </summary>
	public static float contador_final;

	public GameObject[] GO_aviso;

	/// <summary>
	/// The notice currently on screen. Most handlers destroy the old one before instancing a new
	/// one, and Escape opens a notice only while this is null.
	/// </summary>
	public static GameObject GO_aviso_TEMP;

	/// <summary>
	/// Menu layers are closed innermost first: in_edit, in_invest, in_logro, then in_menu. A value
	/// of 0 means that layer is closed.
	/// </summary>
	public static string editando;

	public static int in_menu;

	public static int in_invest;

	public static int in_logro;

	/// <summary>
	/// Seconds left on the banner countdown. mostrarmedia decrements it once a second and sets it
	/// to -1 when it reaches 0, so the switch-off runs only once.
	/// </summary>
	public static int timemostrarbaner;

	public static int in_edit;

	public bool final_fin;

	public GameObject GO_MENU;

	/// <summary>
	/// Number of touches handled this frame, capped at 2 in Update.
	/// </summary>
	public int dedos;

	public float count4;

	public float MISCORE;

	public float timer;

	public float timerpasivo;

	public static float count_old;

	public GameObject moneda;

	public GameObject newmoneda;

	public efecto_moneda efecto;

	/// <summary>
	/// Score per tap before en_touch_multi is applied.
	/// </summary>
	public static float valor_clic;

	/// <summary>
	/// Base score added each second by pasivo; aumentar_pasivo raises it.
	/// </summary>
	public static float valor_pass;

	/// <summary>
	/// Taps in the last second. Each tap's media coroutine adds 1 and removes it again one second
	/// later.
	/// </summary>
	private float media_s;

	/// <summary>
	/// Makes the win notice and sound show only once per instance.
	/// </summary>
	private bool sacarfin;

	private bool timepasivo;

	private float timermedia;

	private bool animar_menu;

	public static bool mostrar_menu;

	public int count22;

	public float translation;

	public bool mostrarvideo;

	private bool en_evento;

	/// <summary>
	/// Tap multiplier of a running touch event; 1 means no event.
	/// </summary>
	private int en_touch_multi;

	/// <summary>
	/// Passive multiplier. 1 means no event, a value above 1 multiplies valor_pass, and a negative
	/// value divides it by its absolute value, so -2 halves it.
	/// </summary>
	private int en_pasivo_multi;

	/// <summary>
	/// Countdown of the running event, in seconds and minutes, shown by titular as m:ss.
	/// </summary>
	private int evento_time_s;

	private int evento_time_m;

	private Ray ray;

	private RaycastHit rayHitInfo;

	private string queHeTocado;

	public Touch touch2;

	private Ray ray3;

	private RaycastHit rayHitInfo3;

	private string queHeTocado3;

	public Soomla.Store.Example.ExampleWindow soomla;

	/// <summary>
	/// Selects which event card button_ok and button_no act on. Tapping a briefcase copies
	/// array_id_maletin into it.
	/// </summary>
	public static int array_id;

	public static int array_id_maletin;

	public Mejoras_invest js_invest;

	public Logros_cell js_logro;

	public Mio_admob admob;

	public mio_unityads unityads;

	public mio_colony colonyads;

	public Mio_cb cbads;

	public input_adapter()
	{
		// The multipliers start at 1, the value that pasivo, titular and crearmoneda treat as no
		// event running.
		lapsus = true;
		timepasivo = true;
		en_touch_multi = 1;
		en_pasivo_multi = 1;
	}

	static input_adapter()
	{
		contador_final = 1000;
	}

	public virtual void Start()
	{
		GO_favores_static = GO_favores;
	}

	public virtual void input_movile()
	{
		// Escape closes the innermost open layer first, in the same order as Button_salir_menu.
		// When the menu is hidden it opens notice 0 instead, and it does nothing while any notice
		// is showing.
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape) && GO_aviso_TEMP == null)
		{
			if (!mostrar_menu)
			{
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[0], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
			}
			else if (in_edit != 0)
			{
				in_edit = 0;
			}
			else if (in_invest != 0)
			{
				in_invest = 0;
			}
			else if (in_logro != 0)
			{
				in_logro = 0;
			}
			else if (in_menu != 0)
			{
				in_menu = 0;
			}
			else
			{
				sound.sonido(1);
				animar_menu = true;
				mostrar_menu = false;
			}
		}
	}

	public virtual void Update()
	{
		// Ending mode: the menu is forced shut, the win notice appears once, and taps only reach
		// clic_ray_final.
		if (varS.WINNER != 0)
		{
			// Each pass closes one layer, innermost first, and the last pass hides the menu and
			// starts the slide-out, so the loop always ends with the menu closed.
			while (mostrar_menu)
			{
				if (in_edit != 0)
				{
					in_edit = 0;
				}
				else if (in_invest != 0)
				{
					in_invest = 0;
				}
				else if (in_logro != 0)
				{
					in_logro = 0;
				}
				else if (in_menu != 0)
				{
					in_menu = 0;
				}
				else
				{
					sound.sonido(1);
					animar_menu = true;
					mostrar_menu = false;
				}
			}
			if (animar_menu)
			{
				StartCoroutine_Auto(mostrar_menu_f());
			}
			// The old notice is destroyed first so the win notice replaces whatever was showing.
			if (varS.WINNER == 1 && !sacarfin)
			{
				if (GO_aviso_TEMP != null)
				{
					UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				}
				sound.sonido(22);
				sacarfin = true;
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[1], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
			}
			// At most two touches are handled per frame; any further fingers are ignored.
			if (UnityEngine.Input.touchCount > 2)
			{
				dedos = 2;
			}
			else
			{
				dedos = UnityEngine.Input.touchCount;
			}
			for (int i = 0; i < dedos; i++)
			{
				// Only the Began phase counts, so a finger held down scores once.
				if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)
				{
					touch2 = UnityEngine.Input.GetTouch(i);
					clicfinal();
				}
			}
		}
		else
		{
			input_movile();
			((UnityEngine.TextMesh)GO_TEXT_Evento.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
			if (en_evento)
			{
				titular();
			}
			if (animar_menu)
			{
				StartCoroutine_Auto(mostrar_menu_f());
			}
			mostrarmedia();
			// While the menu is shown, only mouse clicks are raycast, against the menu; otherwise
			// touches are raycast against the play area.
			if (mostrar_menu)
			{
				if (UnityEngine.Input.GetMouseButtonDown(0))
				{
					StartCoroutine_Auto(clic_ray_menu());
				}
			}
			else
			{
				if (UnityEngine.Input.touchCount > 2)
				{
					dedos = 2;
				}
				else
				{
					dedos = UnityEngine.Input.touchCount;
				}
				for (int i = 0; i < dedos; i++)
				{
					if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began)
					{
						touch2 = UnityEngine.Input.GetTouch(i);
						tocar();
					}
				}
			}
			// The passive tick runs every frame outside the ending mode, whether or not the menu
			// is open.
			pasivo();
		}
	}

	/// <summary>
	/// Adds valor_pass, adjusted by the passive event multiplier, to the score once per second. It
	/// spawns a matching coin, checks for a win, and refreshes the score text.
	/// </summary>
	public virtual void pasivo()
	{
		timerpasivo += UnityEngine.Time.deltaTime;
		// The timer is reset to 0 instead of being reduced by 1, so any time past one second is
		// dropped.
		if (!(timerpasivo < 1f))
		{
			if (valor_pass != 0)
			{
				// Negative multipliers divide. For example, valor_pass 10 with en_pasivo_multi -2
				// gives 10 / -2 * -1 = 5 per second.
				if (en_pasivo_multi < 0)
				{
					// The string "0" marks the event label as not yet computed. It is built once
					// from the first boosted value and then reused for every coin of the event.
					if (varS.TX_N_PAS_TEMP == "0")
					{
						varS.TX_N_PAS_TEMP = BD.Convertir_numero(valor_pass / en_pasivo_multi * -1, 0);
					}
					marcador(valor_pass / en_pasivo_multi * -1);
					crearmoneda(valor_pass / en_pasivo_multi * -1, "PAS", varS.TX_N_PAS_TEMP);
				}
				else if (en_pasivo_multi != 1)
				{
					if (varS.TX_N_PAS_TEMP == "0")
					{
						varS.TX_N_PAS_TEMP = BD.Convertir_numero(valor_pass * en_pasivo_multi, 0);
					}
					marcador(valor_pass * en_pasivo_multi);
					crearmoneda(valor_pass * en_pasivo_multi, "PAS", varS.TX_N_PAS_TEMP);
				}
				else
				{
					// Once no event is running, the label goes back to "0" so the next event
					// builds a new one.
					if (varS.TX_N_PAS_TEMP != "0")
					{
						varS.TX_N_PAS_TEMP = "0";
					}
					marcador(valor_pass * en_pasivo_multi);
					crearmoneda(valor_pass, "PAS", varS.TX_N_PAS);
				}
				sound.sonido(0);
			}
			// The win check runs only while varS.WINNER is 0, so a win is raised once and Update
			// takes over from then on.
			if (BD.WINNER((float)varS.SCORE) && varS.WINNER == 0)
			{
				varS.WINNER = 1;
				UnityEngine.Debug.Log("GANAR");
			}
			timerpasivo = 0;
			mostrarscore();
		}
	}

	public static void marcador(float numero)
	{
		varS.SCORE += numero;
	}

	public virtual void mostrarscore()
	{
		varS.TX_SCORE = BD.Convertir_numero((float)varS.SCORE, 2);
	}

	/// <summary>
	/// Runs once per second: it ticks the banner countdown, recomputes the average income shown to
	/// the player, records a new best in STATS_04, and sets varS.STATE from the tap rate.
	/// </summary>
	public virtual void mostrarmedia()
	{
		timermedia += UnityEngine.Time.deltaTime;
		if (!(timermedia < 1f))
		{
			// For example, timerbanner(45) shows 45, 44 … 1 on successive seconds; on the next
			// second the text is cleared, the banner is switched off, and the count is parked at
			// -1.
			if (timemostrarbaner > 0)
			{
				((UnityEngine.TextMesh)time_banner.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty + timemostrarbaner;
				timemostrarbaner--;
			}
			if (timemostrarbaner == 0)
			{
				((UnityEngine.TextMesh)time_banner.GetComponent(typeof(UnityEngine.TextMesh))).text = string.Empty;
				Mio_admob.banner = false;
				timemostrarbaner = -1;
			}
			// For example, valor_pass 10 and valor_clic 2 give 10 / 2 + 2 * 2 = 9. Card event 3
			// multiplies this value.
			varS.VALORMEDIO = valor_pass / 2 + valor_clic * 2;
			float valormedia = default(float);
			// For example, valor_pass 10, passive multiplier 1, media_s 4, valor_clic 2 and tap
			// multiplier 1 give 10 + 4 * 2 = 18 per second.
			if (en_pasivo_multi <= 0)
			{
				valormedia = valor_pass / (en_pasivo_multi * -1) + media_s * (valor_clic * en_touch_multi);
			}
			else
			{
				valormedia = valor_pass * en_pasivo_multi + media_s * (valor_clic * en_touch_multi);
			}
			if (!(valormedia <= UnityEngine.PlayerPrefs.GetFloat("STATS_04")))
			{
				estadisticas.UPDATE_STATS(4, valormedia, "NEW");
			}
			varS.TX_MEDIA = BD.Convertir_numero(valormedia, 0);
			timermedia = 0;
			// A tap rate of at most 1 per second gives state 0, 2 to 9 gives state 1, and more
			// than 9 gives state 2.
			if (!(media_s > 1))
			{
				varS.STATE = 0;
			}
			else if (!(media_s <= 9))
			{
				varS.STATE = 2;
			}
			else
			{
				varS.STATE = 1;
			}
		}
	}

	public virtual void clicfinal()
	{
		clic_ray_final();
	}

	/// <summary>
	/// Writes the event banner line each frame and counts the event down once per second. When it
	/// reaches 0:00 it restores both multipliers to 1 and the normal sound state.
	/// </summary>
	public virtual void titular()
	{
		// A tap event takes precedence in the text; otherwise the passive value is shown as "X n"
		// or, for a negative multiplier, as "/n".
		if (en_touch_multi != 1)
		{
			sound.STATE_SOUND = 2;
			((UnityEngine.TextMesh)GO_TEXT_Evento.GetComponent(typeof(UnityEngine.TextMesh))).text = BD.GET_IDIOM(70) + " X" + en_touch_multi + "  " + evento_time_m + ":" + evento_time_s_f();
		}
		else if (en_pasivo_multi > 0)
		{
			((UnityEngine.TextMesh)GO_TEXT_Evento.GetComponent(typeof(UnityEngine.TextMesh))).text = BD.GET_IDIOM(4) + " X" + en_pasivo_multi + "  " + evento_time_m + ":" + evento_time_s_f();
		}
		else
		{
			((UnityEngine.TextMesh)GO_TEXT_Evento.GetComponent(typeof(UnityEngine.TextMesh))).text = BD.GET_IDIOM(4) + " /" + en_pasivo_multi * -1 + "  " + evento_time_m + ":" + evento_time_s_f();
		}
		timer += UnityEngine.Time.deltaTime;
		// When seconds reach 0 a minute is borrowed, so 1:00 becomes 0:59. At 0:00 the event ends.
		if (!(timer < 1f))
		{
			if (evento_time_s == 0)
			{
				if (evento_time_m == 0)
				{
					en_evento = false;
					en_pasivo_multi = 1;
					en_touch_multi = 1;
					sound.STATE_SOUND = 1;
					// Passive events set Efecto_sobre.evento_activo when they start. Here that
					// flag is cleared if set; otherwise the envelope is reopened.
					if (Efecto_sobre.evento_activo)
					{
						Efecto_sobre.evento_activo = false;
					}
					else
					{
						evento_sobre.abrir_sobre = true;
					}
				}
				else
				{
					evento_time_m--;
					evento_time_s = 59;
				}
			}
			else
			{
				evento_time_s--;
			}
			timer = 0;
		}
	}

	public virtual string evento_time_s_f()
	{
		// Pads seconds to two digits, so 7 is shown as "07".
		return evento_time_s >= 10 ? string.Empty + evento_time_s : "0" + evento_time_s;
	}

	public static void cargarbienvenidad()
	{
	}

	/// <summary>
	/// Spawns a coin at pos_in carrying its value, its type ("ACT" for taps, otherwise passive) and
	/// its display text. The visual level comes from the current multiplier.
	/// </summary>
	public virtual void crearmoneda(float valor, string tipo, string numero)
	{
		newmoneda = (GameObject)UnityEngine.Object.Instantiate(moneda, pos_in.transform.position, UnityEngine.Quaternion.Euler(0, 0, 0));
		efecto = (efecto_moneda)newmoneda.GetComponent("efecto_moneda");
		efecto.valor_clic = valor;
		efecto.tipo = tipo;
		int level = 0;
		efecto.VALOR = numero;
		// The thresholds overwrite each other in ascending order. For example, a tap multiplier of
		// 20 passes 1, 5 and 15 and ends at level 3.
		if (tipo == "ACT")
		{
			if (en_touch_multi >= 1)
			{
				level = 1;
			}
			if (en_touch_multi >= 5)
			{
				level = 2;
			}
			if (en_touch_multi >= 15)
			{
				level = 3;
			}
			if (en_touch_multi >= 30)
			{
				level = 4;
			}
			if (en_touch_multi >= 50)
			{
				level = 5;
			}
		}
		else
		{
			// A passive divider, being negative, passes no threshold and leaves level 0.
			if (en_pasivo_multi >= 1)
			{
				level = 1;
			}
			if (en_pasivo_multi >= 2)
			{
				level = 2;
			}
			if (en_pasivo_multi >= 3)
			{
				level = 3;
			}
			if (en_pasivo_multi >= 5)
			{
				level = 4;
			}
			if (en_pasivo_multi >= 6)
			{
				level = 5;
			}
		}
		efecto.nivel = level;
	}

	public virtual void tocar()
	{
		StartCoroutine_Auto(clic_ray());
	}

	/// <summary>
	/// Slides GO_MENU along x in 11 steps (count 0 to 10): from 7 to 0 when opening, or from 0 to 7
	/// when closing. Each step waits at least one frame.
	/// </summary>
	public virtual System.Collections.IEnumerator mostrar_menu_f()
	{
		animar_menu = false;
		float count = 0;
		while (count <= 10)
		{
			// mostrar_menu is read on every step, so toggling it mid-slide changes the direction
			// of the remaining steps.
			if (mostrar_menu)
			{
				{
					Mio_admob.banner = true;
					sound.STATE_SOUND = 3;
					float lerpto = UnityEngine.Mathf.Lerp(7f, 0f, count / 10);
					UnityEngine.Vector3 pos = this.GO_MENU.transform.position;
					pos.x = lerpto;
					this.GO_MENU.transform.position = pos;
				}
			}
			else
			{
				// The banner stays up on close while a banner countdown is still running.
				if (timemostrarbaner <= 0)
				{
					Mio_admob.banner = false;
				}
				sound.STATE_SOUND = 1;
				float lerpto2 = UnityEngine.Mathf.Lerp(0f, 7f, count / 10);
				UnityEngine.Vector3 pos2 = this.GO_MENU.transform.position;
				pos2.x = lerpto2;
				this.GO_MENU.transform.position = pos2;
			}
			yield return new UnityEngine.WaitForSeconds(0.001f);
			count += 1;
		}
	}

	/// <summary>
	/// Adds 1 to media_s for one second, so media_s counts the taps made in the last second.
	/// </summary>
	public virtual System.Collections.IEnumerator media(float valor_clic2)
	{
		media_s += 1;
		yield return new UnityEngine.WaitForSeconds(1f);
		media_s -= 1;
	}

	/// <summary>
	/// Clamps at zero. For example, a score of 30 minus 50 ends at 0.
	/// </summary>
	public static void marcador_restar(float i)
	{
		varS.SCORE -= i;
		if (!(varS.SCORE >= 0))
		{
			varS.SCORE = 0;
		}
	}

	/// <summary>
	/// A negative i spends favores only if enough are held. For example, ENCHUFE 3 with i = -2
	/// leaves 1 and returns true, while ENCHUFE 1 plays sound 2 and returns false. A positive i
	/// always adds.
	/// </summary>
	public static bool favores(int i)
	{
		bool final = default(bool);
		if (i < 0)
		{
			if (varS.ENCHUFE >= i * -1)
			{
				varS.ENCHUFE += i;
				final = true;
			}
			else
			{
				sound.sonido(2);
				final = false;
			}
		}
		else
		{
			sound.sonido(6);
			varS.ENCHUFE += i;
			final = true;
		}
		return final;
	}

	/// <summary>
	/// Sets only the seconds; evento_time_m keeps its current value.
	/// </summary>
	public virtual void eventotouch(int s, int multi)
	{
		evento_time_s = s;
		en_evento = true;
		en_touch_multi = multi;
		sound.STATE_SOUND = 2;
	}

	/// <summary>
	/// Splits the duration into minutes and seconds. For example, 150 gives 2:30. A negative multi
	/// starts a divider event.
	/// </summary>
	public virtual void eventopasivo(int s, int multi)
	{
		evento_time_m = s / 60;
		evento_time_s = s % 60;
		en_evento = true;
		en_pasivo_multi = multi;
	}

	/// <summary>
	/// Adds to the current count. If the count is parked at -1, timerbanner(45) leaves 44 seconds.
	/// </summary>
	public virtual void timerbanner(int time)
	{
		timemostrarbaner += time;
		Mio_admob.banner = true;
	}

	/// <summary>
	/// Tries each ad helper in turn. It raises that helper's test flag, waits, and reads its
	/// result. The first that reports success counts an ad view in VIEW_ADS and spawns two favores.
	/// If none succeeds, Mio_admob.inter is pulsed and the same reward is still given.
	/// </summary>
	public virtual System.Collections.IEnumerator mostrarbanner()
	{
		Mio_cb.test = true;
		yield return new UnityEngine.WaitForSeconds(0.3f);
		if (Mio_cb.test_r)
		{
			UnityEngine.PlayerPrefs.SetInt("VIEW_ADS", UnityEngine.PlayerPrefs.GetInt("VIEW_ADS") + 1);
			yield return new UnityEngine.WaitForSeconds(0.5f);
			crearfavores();
			yield return new UnityEngine.WaitForSeconds(0.25f);
			crearfavores();
		}
		else
		{
			mio_colony.test = true;
			yield return new UnityEngine.WaitForSeconds(0.3f);
			if (mio_colony.test_r)
			{
				{
					UnityEngine.PlayerPrefs.SetInt("VIEW_ADS", UnityEngine.PlayerPrefs.GetInt("VIEW_ADS") + 1);
					yield return new UnityEngine.WaitForSeconds(0.5f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
				}
			}
			else
			{
				if (mio_unityads.Mostrarbanner())
				{
					UnityEngine.PlayerPrefs.SetInt("VIEW_ADS", UnityEngine.PlayerPrefs.GetInt("VIEW_ADS") + 1);
					yield return new UnityEngine.WaitForSeconds(0.5f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
				}
				else
				{
					UnityEngine.PlayerPrefs.SetInt("VIEW_ADS", UnityEngine.PlayerPrefs.GetInt("VIEW_ADS") + 1);
					Mio_admob.inter = true;
					yield return new UnityEngine.WaitForSeconds(0.01f);
					Mio_admob.inter = false;
					yield return new UnityEngine.WaitForSeconds(0.5f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
				}
			}
		}
		// Reached on every path, so the briefcase opens again after each ad attempt.
		Evento_maletin.abrir_maletin = true;
	}

	public virtual void crearfavores()
	{
		UnityEngine.Object.Instantiate(GO_favores, new UnityEngine.Vector3(0, -4.4f, -8), UnityEngine.Quaternion.Euler(0, 0, 0));
	}

	/// <summary>
	/// Spawns at the same fixed spot as crearfavores, using the prefab copied in Start.
	/// </summary>
	public static void crearfavores_static(UnityEngine.Vector3 zona)
	{
		UnityEngine.Object.Instantiate(GO_favores_static, new UnityEngine.Vector3(0, -4.4f, -8), UnityEngine.Quaternion.Euler(0, 0, 0));
	}

	public static void aumentar_pasivo(float valor)
	{
		valor_pass += valor;
	}

	/// <summary>
	/// Accept button of the event card. array_id chooses the effect, and the duration (S) and
	/// multiplier (X) come from BD.eventocargado.
	/// </summary>
	public virtual void accionevento_ok(int id)
	{
		UnityEngine.Debug.Log("input_adapter.array_id" + array_id);
		if (array_id == 1)
		{
			Efecto_carta.eliminar = true;
			eventotouch(BD.getvalor_S_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado));
		}
		if (array_id == 2)
		{
			evento_sobre.abrir_sobre = true;
			Efecto_sobre.evento_activo = true;
			Efecto_carta.eliminar = true;
			eventopasivo(BD.getvalor_S_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado));
		}
		if (array_id == 3)
		{
			UnityEngine.Debug.Log("!!!!º!!!" + BD.getvalor_X_INT(BD.eventocargado));
			UnityEngine.Debug.Log("!!!!º2+!!!" + BD.getvalor_X_INT(BD.eventocargado) * varS.VALORMEDIO);
			// Event 3 pays out right away: X particles worth X times varS.VALORMEDIO in total.
			particulas_out.Emitir(BD.getvalor_X_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado) * varS.VALORMEDIO);
			Efecto_carta.eliminar = true;
			evento_sobre.abrir_sobre = true;
		}
		if (array_id == 4)
		{
			evento_sobre.abrir_sobre = true;
			Efecto_sobre.evento_activo = true;
			Efecto_carta.eliminar = true;
			// Event 4 negates X, so eventopasivo starts a passive divider instead of a multiplier.
			eventopasivo(BD.getvalor_S_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado) * -1);
		}
		if (array_id == 6)
		{
			Efecto_carta.eliminar = true;
			Evento_maletin.abrir_maletin = true;
		}
		if (array_id == 7)
		{
			Efecto_carta.eliminar = true;
			Evento_maletin.abrir_maletin = true;
		}
	}

	/// <summary>
	/// Reject button of the event card. For events 1 and 2 it buys a doubled multiplier for 2
	/// favores, for 3 and 4 it starts a 45-second banner, and for 6 and 7 it runs the ad sequence.
	/// </summary>
	public virtual void accionevento_no(int id)
	{
		// If favores(-2) fails, only its failure sound plays and the card stays open.
		if (array_id == 1 && favores(-2))
		{
			Efecto_carta.eliminar = true;
			eventotouch(BD.getvalor_S_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado) * 2);
		}
		if (array_id == 2 && favores(-2))
		{
			Efecto_carta.eliminar = true;
			evento_sobre.abrir_sobre = true;
			Efecto_sobre.evento_activo = true;
			eventopasivo(BD.getvalor_S_INT(BD.eventocargado), BD.getvalor_X_INT(BD.eventocargado) * 2);
		}
		if (array_id == 3)
		{
			timerbanner(45);
			Efecto_carta.eliminar = true;
			evento_sobre.abrir_sobre = true;
		}
		if (array_id == 4)
		{
			timerbanner(45);
			Efecto_carta.eliminar = true;
			evento_sobre.abrir_sobre = true;
		}
		if (array_id == 6)
		{
			Efecto_carta.eliminar = true;
			StartCoroutine_Auto(mostrarbanner());
		}
		if (array_id == 7)
		{
			Efecto_carta.eliminar = true;
			StartCoroutine_Auto(mostrarbanner());
		}
	}

	/// <summary>
	/// Handles a tap in the ending mode, using the same raycast-by-name scheme as clic_ray.
	/// </summary>
	public virtual void clic_ray_final()
	{
		ray = UnityEngine.Camera.main.ScreenPointToRay(touch2.position);
		if (UnityEngine.Physics.Raycast(ray, out rayHitInfo))
		{
			queHeTocado = string.Empty + rayHitInfo.collider.gameObject.name;
			switch(queHeTocado)
			{
			case "boton_evento_final":
			{
				UnityEngine.Debug.Log("Clic en:boton_evento_final");
				// Switching WINNER to 2 leaves the win check in pasivo and the win notice in
				// Update inactive while taps keep coming here.
				UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				sound.STATE_SOUND = 2;
				varS.WINNER = 2;
				break;
			}
			case "boton_final_ok":
			{
				// Restarts the game. Static menu state and contador_final are reset by hand
				// because they outlive LoadLevel.
				StartCoroutine_Auto(top_php.guardartop());
				varS.WINNER = 0;
				UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				in_edit = 0;
				in_menu = 0;
				in_invest = 0;
				contador_final = 1000;
				evento_sobre.abrir_sobre = true;
				Evento_maletin.abrir_maletin = true;
				efecto_serpiente.abrir = true;
				BD.reset();
				UnityEngine.Application.LoadLevel("Escena");
				break;
			}
			case "boton_final_share":
			{
				UnityEngine.Debug.Log("COMPARTIENDO");
				break;
			}
			case "CLIC_BIEN":
			{
				// Each tap takes one off contador_final and spawns a level-6 coin showing the
				// remainder. The camera zooms in with it: orthographicSize goes from 2 + 1000 * 3
				// / 1000 = 5 down to 2 when the counter reaches 0.
				if (!(contador_final <= 0))
				{
					contador_final -= 1;
					newmoneda = (GameObject)UnityEngine.Object.Instantiate(moneda, pos_in.transform.position, UnityEngine.Quaternion.Euler(0, 0, 0));
					efecto = (efecto_moneda)newmoneda.GetComponent("efecto_moneda");
					efecto.valor_clic = 1;
					efecto.tipo = "ACT";
					efecto.VALOR = System.Convert.ToString(contador_final);
					efecto.nivel = 6;
					UnityEngine.Camera.main.orthographicSize = 2 + contador_final * 3 / 1000;
				}
				else if (final_fin == false)
				{
					final_fin = true;
					// On the first finish, ACABA is set to 75% of TIMER, truncated; for example,
					// TIMER 200 gives 150.
					if (UnityEngine.PlayerPrefs.GetInt("FINAL") == 0)
					{
						UnityEngine.PlayerPrefs.SetInt("AVISO_FINAL_NUEVO", 1);
						UnityEngine.PlayerPrefs.SetInt("FINAL_VIEW", 1);
						UnityEngine.PlayerPrefs.SetInt("ACABA", (int)(UnityEngine.PlayerPrefs.GetInt("TIMER") * 0.75f));
						UnityEngine.Debug.Log("ACABA" + UnityEngine.PlayerPrefs.GetInt("ACABA"));
						sound.sonido(21);
						GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[2], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
						UnityEngine.PlayerPrefs.SetInt("FINAL", UnityEngine.PlayerPrefs.GetInt("FINAL") + 1);
					}
					else
					{
						// On later finishes, a faster TIMER than ACABA lowers ACABA and raises
						// FINAL_VIEW, but only while FINAL_VIEW is at most 2, so FINAL_VIEW stops
						// at 3.
						if (UnityEngine.PlayerPrefs.GetInt("FINAL_VIEW") <= 2)
						{
							UnityEngine.PlayerPrefs.SetInt("AVISO_FINAL_NUEVO", 1);
							if (UnityEngine.PlayerPrefs.GetInt("TIMER") < UnityEngine.PlayerPrefs.GetInt("ACABA"))
							{
								UnityEngine.PlayerPrefs.SetInt("ACABA", (int)(UnityEngine.PlayerPrefs.GetInt("TIMER") * 0.75f));
								UnityEngine.PlayerPrefs.SetInt("FINAL_VIEW", UnityEngine.PlayerPrefs.GetInt("FINAL_VIEW") + 1);
							}
						}
						sound.sonido(21);
						GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[2], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
						UnityEngine.PlayerPrefs.SetInt("FINAL", UnityEngine.PlayerPrefs.GetInt("FINAL") + 1);
					}
				}
				break;
			}
			}
		}
	}

	/// <summary>
	/// Handles a click while the menu is open. Names of menu buttons select the layer codes, and
	/// names not listed here fall through to ray_both.
	/// </summary>
	public virtual System.Collections.IEnumerator clic_ray_menu()
	{
		ray3 = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Physics.Raycast(ray3, out rayHitInfo3))
		{
			queHeTocado3 = string.Empty + rayHitInfo3.collider.gameObject.name;
			switch(queHeTocado3)
			{
			case "Button_salir_menu":
			{
				UnityEngine.Debug.Log("Clic en:Button_salir_menu");
				// Closes exactly one layer per click, innermost first, and hides the menu only
				// when no layer is open.
				if (in_edit == 0)
				{
					if (in_invest == 0)
					{
						if (in_logro != 0)
						{
							in_logro = 0;
						}
						else if (in_menu == 0)
						{
							animar_menu = true;
							mostrar_menu = false;
							sound.sonido(1);
						}
						else
						{
							in_menu = 0;
						}
					}
					else
					{
						in_invest = 0;
					}
				}
				else
				{
					in_edit = 0;
				}
				break;
			}
			case "Button_Boli":
			{
				in_menu = 1;
				break;
			}
			case "Button_Invest":
			{
				in_menu = 2;
				break;
			}
			case "Button_Store":
			{
				in_menu = 3;
				break;
			}
			case "Button_Stats":
			{
				estadisticas.recargar = true;
				in_menu = 4;
				break;
			}
			case "Button_Ruleta":
			{
				in_menu = 5;
				break;
			}
			case "Button_Ajustes":
			{
				in_menu = 6;
				break;
			}
			case "Button_Bussine":
			{
				in_menu = 7;
				break;
			}
			case "Button_Logros":
			{
				in_menu = 8;
				break;
			}
			case "Add_estante":
			{
				in_edit = 8;
				break;
			}
			case "Add_poster":
			{
				in_edit = 2;
				break;
			}
			case "Add_puerta":
			{
				in_edit = 4;
				break;
			}
			case "Add_mesa":
			{
				in_edit = 6;
				break;
			}
			case "Add_lampara":
			{
				in_edit = 3;
				break;
			}
			case "Add_basura":
			{
				in_edit = 1;
				break;
			}
			case "Add_caja":
			{
				in_edit = 5;
				break;
			}
			case "Add_sobre":
			{
				in_edit = 7;
				break;
			}
			case "Add_maletin":
			{
				in_edit = 9;
				break;
			}
			case "Add_bolsas":
			{
				in_edit = 11;
				break;
			}
			case "Add_animal":
			{
				in_edit = 12;
				break;
			}
			case "Add_sombrero":
			{
				in_edit = 13;
				break;
			}
			case "Button_colocar1":
			{
				Mejoras_edit.clic(1);
				break;
			}
			case "Button_colocar2":
			{
				Mejoras_edit.clic(2);
				break;
			}
			case "Button_colocar3":
			{
				Mejoras_edit.clic(3);
				break;
			}
			case "Button_Boli_NEXT":
			{
				Mejora_boli.clic((float)varS.SCORE);
				break;
			}
			case "Button_invest_comprar":
			{
				UnityEngine.Debug.Log("Button_invest_comprar");
				// The purchase flag is set only while an investment row is selected, because
				// js_invest is taken from that row.
				if (in_invest != 0)
				{
					js_invest.compra = true;
				}
				break;
			}
			case "INVEST":
			{
				// Investment and achievement rows all share one name, so the row's own component
				// supplies the id that is stored.
				js_invest = (Mejoras_invest)rayHitInfo3.collider.gameObject.GetComponent("Mejoras_invest");
				in_invest = js_invest.id;
				break;
			}
			case "LOGROS":
			{
				js_logro = (Logros_cell)rayHitInfo3.collider.gameObject.GetComponent("Logros_cell");
				in_logro = js_logro.id;
				break;
			}
			case "Button_Ruleta_Girar_parar":
			{
				// While the wheel spins, the button stops it. Otherwise it starts a spin only if a
				// ticket is left, and saves the decreased ticket count.
				if (Ruleta.ruletear)
				{
					Ruleta.girar_ruleta = false;
				}
				else if (varS.TICKET > 0)
				{
					UnityEngine.PlayerPrefs.SetInt("VIEW_ruleta", UnityEngine.PlayerPrefs.GetInt("VIEW_ruleta") + 1);
					varS.TICKET--;
					UnityEngine.PlayerPrefs.SetInt("TICKET", varS.TICKET);
					Ruleta.ruletear = true;
				}
				break;
			}
			case "Button_Ajustes_reset":
			{
				if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[4], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				break;
			}
			case "boton_reset_ok":
			{
				UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				BD.reset();
				break;
			}
			case "boton_reset_no":
			{
				UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				break;
			}
			case "Button_Ajustes_twitter":
			{
				UnityEngine.Application.OpenURL("https://twitter.com/ExampleGameAccount");
				// The first tap sets the flag to 1 before the waits, so another tap during the
				// reward cannot start a second one. Five favores appear 0.25 s apart, then the
				// flag is set to 2.
				if (UnityEngine.PlayerPrefs.GetInt("TWITTER") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("TWITTER", 1);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					UnityEngine.PlayerPrefs.SetInt("TWITTER", 2);
					StartCoroutine_Auto(twitter.state());
				}
				break;
			}
			case "Button_Ajustes_valora":
			{
				UnityEngine.Application.OpenURL(varS.MARKET);
				if (UnityEngine.PlayerPrefs.GetInt("VALORAR") == 0)
				{
					UnityEngine.PlayerPrefs.SetInt("VALORAR", 1);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					yield return new UnityEngine.WaitForSeconds(0.25f);
					crearfavores();
					UnityEngine.PlayerPrefs.SetInt("VALORAR", 2);
					StartCoroutine_Auto(valorar.state());
				}
				break;
			}
			case "Button_Ajustes_sonido":
			{
				ajustes.sound = true;
				break;
			}
			case "Button_Ajustes_sfx":
			{
				ajustes.sfx = true;
				break;
			}
			case "Button_Ajustes_idiom":
			{
				ajustes.idiom = true;
				break;
			}
			case "Button_info":
			{
				if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[5], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				break;
			}
			case "Button_help":
			{
				if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[3], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				break;
			}
			case "Button_store_1":
			{
				StartCoroutine_Auto(compra_store(0));
				break;
			}
			case "Button_store_2":
			{
				StartCoroutine_Auto(compra_store(1));
				break;
			}
			case "Button_store_3":
			{
				StartCoroutine_Auto(compra_store(2));
				break;
			}
			case "Button_store_4":
			{
				StartCoroutine_Auto(compra_store(3));
				break;
			}
			case "Button_store_5":
			{
				StartCoroutine_Auto(compra_store(4));
				break;
			}
			case "Button_store_6":
			{
				if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[6], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				break;
			}
			case "Button_Ruleta_Comprar":
			{
				if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[6], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				break;
			}
			case "boton_C_ok":
			{
				// Exchanges 50 favores for 5 tickets, saves both counts and closes the notice.
				// With too few favores it plays the failure sound and leaves the notice open.
				if (varS.ENCHUFE >= 50)
				{
					sound.sonido(6);
					varS.ENCHUFE -= 50;
					varS.TICKET += 5;
					UnityEngine.PlayerPrefs.SetInt("TICKET", varS.TICKET);
					UnityEngine.PlayerPrefs.SetInt("ENCHUFE", varS.ENCHUFE);
					UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				}
				else
				{
					sound.sonido(2);
				}
				break;
			}
			case "boton_C_NO":
			{
				UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
				break;
			}
			default:
			{
				// Names not listed here are passed to ray_both, which is shared with clic_ray.
				StartCoroutine_Auto(ray_both(queHeTocado3));
				break;
			}
			}
		}
	}

	/// <summary>
	/// Hands the item index to the store window, then waits 2 seconds and credits any rise in the
	/// store's gema balance over the saved count. For example, saved 10 and balance 25 add 15 to
	/// ENCHUFE. A rise that lands later is still credited by the next call, because the saved count
	/// has not yet caught up.
	/// </summary>
	public virtual System.Collections.IEnumerator compra_store(int id)
	{
		Soomla.Store.Example.ExampleWindow.clinen = id;
		yield return new UnityEngine.WaitForSeconds(2f);
		if (UnityEngine.PlayerPrefs.GetInt("gema") < Soomla.Store.StoreInventory.GetItemBalance("gema"))
		{
			varS.ENCHUFE += Soomla.Store.StoreInventory.GetItemBalance("gema") - UnityEngine.PlayerPrefs.GetInt("gema");
			UnityEngine.PlayerPrefs.SetInt("gema", Soomla.Store.StoreInventory.GetItemBalance("gema"));
			UnityEngine.PlayerPrefs.SetInt("ENCHUFE", varS.ENCHUFE);
			sound.sonido(6);
		}
	}

	/// <summary>
	/// Handlers reachable from both the menu click and the play-area tap.
	/// </summary>
	public virtual System.Collections.IEnumerator ray_both(string STR)
	{
		switch(STR)
		{
		case "button_ok":
		{
			UnityEngine.Debug.Log("input_adapter.array_id__" + array_id);
			accionevento_ok(array_id);
			UnityEngine.Debug.Log("Clic en:button_ok");
			break;
		}
		case "button_no":
		{
			accionevento_no(array_id);
			break;
		}
		case "boton_aviso_logro":
		{
			UnityEngine.Object.Destroy(evento_logros.Go_evento_TEMP.gameObject);
			break;
		}
		case "f1":
		{
			estadisticas.id_final = 1;
			break;
		}
		case "f2":
		{
			estadisticas.id_final = 2;
			break;
		}
		case "f3":
		{
			estadisticas.id_final = 3;
			break;
		}
		case "boton_view_OK":
		{
			estadisticas.id_final = 0;
			break;
		}
		case "boton_aviso_item":
		{
			Mejora_boli.eliminaraviso();
			break;
		}
		case "boton_R_ok":
		{
			StartCoroutine_Auto(Ruleta.recoger());
			break;
		}
		// Saves the language choice in GEO, hides the banner, waits half a second, clears the menu
		// state and reloads the scene.
		case "BANDERA_ES":
		{
			Mio_admob.banner = false;
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.PlayerPrefs.SetInt("GEO", 0);
			UnityEngine.Object.Destroy(ajustes.Go_IDIOM_TEMP.gameObject);
			in_edit = 0;
			in_menu = 0;
			in_invest = 0;
			mostrar_menu = false;
			UnityEngine.Application.LoadLevel("Escena");
			break;
		}
		case "BANDERA_EN":
		{
			UnityEngine.PlayerPrefs.SetInt("GEO", 1);
			Mio_admob.banner = false;
			yield return new UnityEngine.WaitForSeconds(0.5f);
			UnityEngine.Object.Destroy(ajustes.Go_IDIOM_TEMP.gameObject);
			in_edit = 0;
			in_menu = 0;
			in_invest = 0;
			in_logro = 0;
			mostrar_menu = false;
			UnityEngine.Application.LoadLevel("Escena");
			break;
		}
		case "fondo_idiom":
		{
			UnityEngine.Object.Destroy(ajustes.Go_IDIOM_TEMP.gameObject);
			break;
		}
		case "aviso3_ok":
		{
			// Closes the notice and quits the application.
			UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
			UnityEngine.Application.Quit();
			break;
		}
		case "aviso3_no":
		{
			UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
			break;
		}
		case "boton_aviso_consejo":
		{
			UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
			break;
		}
		}
	}

	/// <summary>
	/// Handles a play-area tap at touch2.
	/// </summary>
	public virtual System.Collections.IEnumerator clic_ray()
	{
		ray = UnityEngine.Camera.main.ScreenPointToRay(touch2.position);
		if (UnityEngine.Physics.Raycast(ray, out rayHitInfo))
		{
			queHeTocado = string.Empty + rayHitInfo.collider.gameObject.name;
			switch(queHeTocado)
			{
			case "CLIC_BIEN":
			{
				// Tap value is valor_clic times the tap multiplier. The label uses the same "0"
				// marker scheme as pasivo.
				float valortemp = valor_clic * en_touch_multi;
				if (en_touch_multi == 1)
				{
					if (varS.TX_N_ACT_TEMP != "0")
					{
						varS.TX_N_ACT_TEMP = "0";
					}
					crearmoneda(valortemp, "ACT", varS.TX_N_ACT);
				}
				else
				{
					if (varS.TX_N_ACT_TEMP == "0")
					{
						varS.TX_N_ACT_TEMP = BD.Convertir_numero(valortemp, 0);
					}
					crearmoneda(valortemp, "ACT", varS.TX_N_ACT_TEMP);
				}
				marcador(valortemp);
				StartCoroutine_Auto(media(valortemp));
				estadisticas.UPDATE_STATS(0, 1, "ADD");
				break;
			}
			case "Button_menu":
			{
				UnityEngine.Debug.Log("Clic en:Button_menu");
				animar_menu = true;
				mostrar_menu = true;
				sound.sonido(1);
				// On the very first menu opening, a tip notice appears after 0.2 s, and CONSEJO
				// keeps it from showing again.
				if (UnityEngine.PlayerPrefs.GetInt("CONSEJO") == 0)
				{
					yield return new UnityEngine.WaitForSeconds(0.2f);
					UnityEngine.PlayerPrefs.SetInt("CONSEJO", 1);
					if (GO_aviso_TEMP != null) UnityEngine.Object.Destroy(GO_aviso_TEMP.gameObject);
					GO_aviso_TEMP = (GameObject)UnityEngine.Object.Instantiate(GO_aviso[3], new UnityEngine.Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				}
				break;
			}
			case "sobre(Clone)":
			{
				// Renaming the hit clone means later taps on it match no case here or in ray_both,
				// so it triggers only once.
				rayHitInfo.collider.gameObject.name = "Residual";
				UnityEngine.Debug.Log("Clic en:sobre");
				sound.sonido(5);
				Efecto_sobre.abrir = true;
				estadisticas.UPDATE_STATS(1, 1, "ADD");
				break;
			}
			case "Serpiente(Clone)":
			{
				rayHitInfo.collider.gameObject.name = "Residual";
				UnityEngine.Debug.Log("Clic en:Serpiente(Clone)");
				efecto_serpiente.abrir = true;
				sound.sonido(20);
				estadisticas.UPDATE_STATS(3, 1, "ADD");
				break;
			}
			case "maletin(Clone)":
			{
				rayHitInfo.collider.gameObject.name = "Residual";
				sound.sonido(4);
				UnityEngine.Debug.Log("Clic en:maletin(Clone");
				Efecto_maletin.abrir = true;
				// Points the card buttons at the briefcase event that was set in array_id_maletin.
				array_id = array_id_maletin;
				estadisticas.UPDATE_STATS(2, 1, "ADD");
				break;
			}
			case "favores(Clone)":
			{
				UnityEngine.Debug.Log("Clic en:favores(Clone)");
				break;
			}
			default:
			{
				StartCoroutine_Auto(ray_both(queHeTocado));
				break;
			}
			}
		}
	}

	public virtual void Main()
	{
	}
}
