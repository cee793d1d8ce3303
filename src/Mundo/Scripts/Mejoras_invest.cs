/*
 * Runs several Unity menu screens: expanding investment cards that are bought with score, a
 * sliding menu switcher, a coin-burst helper, a player look editor and a prize wheel. Most state
 * passes through static fields on other classes: input_adapter.in_invest and in_menu choose what
 * is shown, varS holds score and display strings, and PlayerPrefs keeps each investment's level.
 * Purchases and wheel prizes both end in input_adapter.marcador, which changes the score.
 * Animations are coroutines that step a value from 0 to 10, one step per frame or more, and flags
 * such as listo, animar and ruletear block a second animation from starting while one runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Mejoras_invest : MonoBehaviour
{
	public int id;

	public GameObject[] GO_nombre;

	public GameObject GO_unidad;

	public GameObject GO_icono;

	public GameObject GO_fondo;

	public GameObject GO_padre;

	public GameObject GO_GRANDE;

	public GameObject GO_coste;

	public GameObject GO_current;

	public GameObject GO_valor;

	public Vector3 posicionreal;

	public Vector3 posicionreal_icono;

	public int NIVEL;

	public float COSTE;

	public float VALOR;

	public bool listo = true;

	public bool dentro;

	public bool compra;

	public SpriteCollection sprites;

	/// <summary>
	/// Sets up the card. The icon sprite index is id - 1, so ids start at 1. The stored positions
	/// have Menu_Invest's x subtracted, so the open and close animations use x relative to that
	/// parent as it was at Start.
	/// </summary>
	public virtual void Start()
	{
		sprites = new SpriteCollection("investments");
		GO_padre = GameObject.Find("Menu_Invest");
		((SpriteRenderer)this.GO_icono.GetComponent(typeof(SpriteRenderer))).sprite = this.sprites.GetSprite("investments_" + (this.id - 1));
		this.cargarvalores_static();
		varS.TX_N_PAS = BD.Convertir_numero(input_adapter.valor_pass, 0);
		this.posicionreal = this.transform.position;
		this.posicionreal_icono = this.GO_icono.transform.position;
		this.posicionreal.x -= this.GO_padre.transform.position.x;
		this.posicionreal_icono.x -= this.GO_padre.transform.position.x;
		this.GO_GRANDE.gameObject.active = false;
	}

	public virtual void Update()
	{
		// The card opens only when it is the selected investment, is not already open, and listo
		// is true. listo is false while salir runs, so a card cannot reopen in the middle of
		// closing.
		if (id == input_adapter.in_invest)
		{
			if (!this.dentro && this.listo)
			{
				this.cargarvalores_static();
				this.dentro = true;
				StartCoroutine(this.entrar());
			}
            // compra is set from outside. It is cleared after one purchase, so one request buys
            // one level.
            if (this.compra)
			{
				Debug.Log("Compra" + id);
				this.Comprar_mejora();
				this.compra = false;
			}
		}
		else if (this.dentro)
		{
			this.listo = false;
			this.dentro = false;
			StartCoroutine(this.salir());
		}
        // When the player leaves menu 2, any card still larger than scale 3 is shrunk back.
        if (input_adapter.in_menu != 2)
        {
            if (!(this.transform.localScale.x <= 3)) StartCoroutine(this.salir());
        }
    }

	/// <summary>
	/// The purchase needs a score strictly above the cost, so a score equal to the cost gets the
	/// fail sound 2. The old cost is charged before COSTE is recalculated for the new level. The
	/// per-level value is multiplied by varS.M_BONUS when it is added to valor_pass, but the
	/// "Total" label shows VALOR * NIVEL without the bonus.
	/// </summary>
	public virtual void Comprar_mejora()
	{
		if (!(varS.SCORE <= this.COSTE))
		{
			sound.sonido(6);
			// Achievement 2 fires only when this card's id matches the investment that
			// evento_logros.M_INV asks for.
			if (evento_logros.M_INV == this.id) evento_logros.logrado(2);
			this.NIVEL++;
			PlayerPrefs.SetInt("NIVEL_INVEST_" + this.id, this.NIVEL);
			input_adapter.marcador(this.COSTE * -1);
			input_adapter.valor_pass += this.VALOR * varS.M_BONUS;
			varS.TX_N_PAS = BD.Convertir_numero(input_adapter.valor_pass, 0);
			varS.TX_N_PAS_TEMP = "0";
			this.COSTE = BD.I_Coste(this.id, this.NIVEL);
			this.cargarvalores();
		}
		else sound.sonido(2);
	}

	public virtual void cargarvalores_static()
	{
		// PlayerPrefs.GetInt returns 0 for a missing key, so an investment that was never bought
		// loads at level 0 and its price comes from BD.I_Coste(id, 0).
		this.NIVEL = PlayerPrefs.GetInt("NIVEL_INVEST_" + this.id);
		this.COSTE = BD.I_Coste(this.id, this.NIVEL);
		this.VALOR = BD.I_Valor(this.id);
		this.cargarvalores();
	}

	public virtual void cargarvalores()
	{
		((TextMesh)this.GO_unidad.GetComponent(typeof(TextMesh))).text = "Level:" + this.NIVEL;
		// Names split on ';'. A single piece goes on the second line. Two pieces fill both lines.
		// Three or more pieces leave both lines as they were.
		var textpedazos = BD.I_nombre(this.id).Split(new [] {';'});
		if (textpedazos.Length == 1) ((TextMesh)this.GO_nombre[1].GetComponent(typeof(TextMesh))).text = textpedazos[0];
		if (textpedazos.Length == 2)
		{
			((TextMesh)this.GO_nombre[0].GetComponent(typeof(TextMesh))).text = textpedazos[0];
			((TextMesh)this.GO_nombre[1].GetComponent(typeof(TextMesh))).text = textpedazos[1];
		}
        ((TextMesh)this.GO_coste.GetComponent(typeof(TextMesh))).text = BD.Convertir_numero(this.COSTE, 0);
		((TextMesh)this.GO_valor.GetComponent(typeof(TextMesh))).text = "+" + BD.Convertir_numero(this.VALOR, 0);
		((TextMesh)this.GO_current.GetComponent(typeof(TextMesh))).text = "Total:" + BD.Convertir_numero(this.VALOR * this.NIVEL, 0);
	}

	/// <summary>
	/// Runs 11 steps, paso 0 to 10, so the Lerp factor goes from 0 to 1 and lands exactly on the
	/// end values. Each WaitForSeconds waits at least one frame, so the tiny delay makes it one
	/// step per frame. Example: at paso 5 the card scale is 1.41 + 0.5 * 5.33 = 4.075. The detail
	/// object is shown and listo is restored only after the last step.
	/// </summary>
	public virtual IEnumerator entrar()
	{
		float paso = 0;
		while (paso <= 10)
		{
			yield return new WaitForSeconds(0.001f);
			float escala = Mathf.Lerp(1.41f, 6.74f, paso / 10);
			this.transform.localScale = new Vector3(escala, escala, escala);
			Vector3 posicion = new Vector3(this.posicionreal.x, Mathf.Lerp(this.posicionreal.y, 2.99f, paso / 10), 0);
			this.transform.position = posicion;
			float escala_fondo = Mathf.Lerp(0.644f, 1, paso / 10);
			this.GO_fondo.transform.localScale = new Vector3(escala_fondo, escala_fondo, escala_fondo);
			Vector3 posicion_icono = new Vector3(-0.07f, Mathf.Lerp(-0.07f, 0.144f, paso / 10), 0);
			this.GO_icono.transform.localPosition = posicion_icono;
			float escala_icono = Mathf.Lerp(0.2304f, 0.18f, paso / 10);
			this.GO_icono.transform.localScale = new Vector3(escala_icono, escala_icono, escala_icono);
			paso++;
		}
		this.GO_GRANDE.gameObject.active = true;
		this.listo = true;
	}

	/// <summary>
	/// Mirrors entrar, but the icon moves in world space toward (3, y, 0.51). At the end the icon
	/// goes back to the position and scale saved in Start, and listo is set true so the card can
	/// open again.
	/// </summary>
	public virtual IEnumerator salir()
	{
		float paso = 0;
		while (paso <= 10)
		{
			yield return new WaitForSeconds(0.001f);
			float escala = Mathf.Lerp(6.74f, 1.41f, paso / 10);
			this.transform.localScale = new Vector3(escala, escala, escala);
			Vector3 posicion = new Vector3(this.posicionreal.x, Mathf.Lerp(2.99f, this.posicionreal.y, paso / 10), 0);
			this.transform.position = posicion;
			float escala_fondo = Mathf.Lerp(1, 0.644f, paso / 10);
			this.GO_fondo.transform.localScale = new Vector3(escala_fondo, escala_fondo, escala_fondo);
			Vector3 posicion_icono = new Vector3(3, Mathf.Lerp(2.99f, 0, paso / 10), 0.51f);
			this.GO_icono.transform.position = posicion_icono;
			float escala_icono = Mathf.Lerp(0.18f, 0.2304f, paso / 10);
			this.GO_icono.transform.localScale = new Vector3(escala_icono, escala_icono, escala_icono);
			paso++;
		}
		this.GO_GRANDE.gameObject.active = false;
		this.GO_icono.transform.position = this.posicionreal_icono;
		this.GO_icono.transform.localScale = new Vector3(0.2304f, 0.2304f, 1);
		this.listo = true;
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class Mejoras_todas : MonoBehaviour
{
	public GameObject Go_coste;

	public GameObject Go_valor;

	/// <summary>
	/// Static, so the value is shared by every instance and is not saved with the object.
	/// </summary>
	[NonSerialized]
    public static int nivel = 1;

	public GameObject Go_nivel;

	public virtual void Main()
	{
	}
}

[Serializable]
public class Menu_adapter : MonoBehaviour
{
	public GameObject[] Go_MENUS;

	public GameObject Go_FONDO;

	public int old_vista;

	public int new_vista;

	public float count;

	public bool animar;

	public bool animar2;

	public virtual void Start()
	{
	}

	/// <summary>
	/// Color is a struct, so it is copied, changed and assigned back. A menu change starts only
	/// when no slide is running. If in_menu changes again during a slide, the next frame after
	/// animar clears starts another slide toward the newest menu.
	/// </summary>
	public virtual void Update()
	{
        var col = ((SpriteRenderer)Go_FONDO.GetComponent(typeof(SpriteRenderer))).color;
        if (old_vista != input_adapter.in_menu && !animar)
		{
			animar = true;
			new_vista = input_adapter.in_menu;
			StartCoroutine(this.change());
		}
        // Menu 7 with in_edit 0 dims the background to alpha 0.3. Every other state uses 0.9.
        if(input_adapter.in_menu==7 && input_adapter.in_edit == 0)
        {
            col.a = 0.3f;
            ((SpriteRenderer)Go_FONDO.GetComponent(typeof(SpriteRenderer))).color = col;
            return;
        }

        col.a = 0.9f;
        ((SpriteRenderer)Go_FONDO.GetComponent(typeof(SpriteRenderer))).color = col;
    }

	/// <summary>
	/// Slides both menus 6.5 units over 11 steps, relative to this object's x. Leaving menu 0, the
	/// old menu moves left and the new one comes in from the right. Leaving any other menu, the
	/// directions are reversed. old_vista is updated only after the last step, so Update does not
	/// start the same change again.
	/// </summary>
	public virtual IEnumerator change()
	{
		count = 0;
		while (count <= 10)
		{
			yield return new WaitForSeconds(0.000001f);
			if (old_vista == 0)
			{
				float x_viejo = Mathf.Lerp(0, -6.5f, count / 10) + this.transform.position.x;
				Vector3 pos_viejo = this.Go_MENUS[old_vista].transform.position;
				pos_viejo.x = x_viejo;
				this.Go_MENUS[old_vista].transform.position = pos_viejo;
				float x_nuevo = Mathf.Lerp(6.5f, 0, count / 10) + this.transform.position.x;
				Vector3 pos_nuevo = this.Go_MENUS[new_vista].transform.position;
				pos_nuevo.x = x_nuevo;
				this.Go_MENUS[new_vista].transform.position = pos_nuevo;
			}
			else
			{
				float x_viejo = Mathf.Lerp(0, 6.5f, count / 10) + this.transform.position.x;
				Vector3 pos_viejo = this.Go_MENUS[old_vista].transform.position;
				pos_viejo.x = x_viejo;
				this.Go_MENUS[old_vista].transform.position = pos_viejo;
				float x_nuevo = Mathf.Lerp(-6.5f, 0, count / 10) + this.transform.position.x;
				Vector3 pos_nuevo = this.Go_MENUS[new_vista].transform.position;
				pos_nuevo.x = x_nuevo;
				this.Go_MENUS[new_vista].transform.position = pos_nuevo;
			}
			count += 1;
		}
		animar = false;
		old_vista = new_vista;
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class Particulas : MonoBehaviour
{
	[NonSerialized]
    public static ParticleSystem monedicas;

	[NonSerialized]
    public static GameObject gameObject2;

	public GameObject moneda;

	public GameObject MONEDACA;

	[NonSerialized]
    public static GameObject MONEDACA_S;

	[NonSerialized]
    public static GameObject moneda_static;

	[NonSerialized]
    public static GameObject newmoneda;

	[NonSerialized]
    public static efecto_moneda efecto;

	/// <summary>
	/// Copies the inspector references into static fields so the static Emitir and subirmarcado can
	/// be called from anywhere. They work only after this Start has run.
	/// </summary>
	public virtual void Start()
	{
		Particulas.MONEDACA_S = this.MONEDACA;
		Particulas.moneda_static = this.moneda;
		Particulas.monedicas = this.particleSystem;
		Particulas.gameObject2 = this.gameObject;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Spawns i * 10 coin objects and then credits sube to the score. A sube of 0 becomes 10.
	/// Example: i = 50 spawns 500 coins and passes level Ceil(50 / 4) = 13. i = 15 spawns 150 coins
	/// and passes level 4.
	/// </summary>
	public static void Emitir(int i, float sube)
	{
		sound.sonido(7);
		for (int indice = 0; indice < i * 10; indice++) UnityEngine.Object.Instantiate(Particulas.MONEDACA_S, new Vector3(0, 0, -13), Quaternion.Euler(0, 0, 0));
		if (sube == 0) sube = 10;
		Particulas.subirmarcado(sube, (int) Mathf.Ceil(i / 4f));
	}

	/// <summary>
	/// Creates one coin-effect object, tags it "CARTA" with the value and level, and adds valor to
	/// the score through input_adapter.marcador.
	/// </summary>
	public static void subirmarcado(float valor, int nivel)
	{
		Particulas.newmoneda = (GameObject) UnityEngine.Object.Instantiate(Particulas.moneda_static, new Vector3(0, 0, -13), Quaternion.Euler(0, 0, 0));
		Particulas.efecto = (efecto_moneda) Particulas.newmoneda.GetComponent("efecto_moneda");
		Particulas.efecto.valor_clic = valor;
		Particulas.efecto.tipo = "CARTA";
		Particulas.efecto.nivel = nivel;
		input_adapter.marcador(valor);
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class Player_edit : MonoBehaviour
{
	public GameObject GO_pelo;

	public GameObject GO_cara;

	public GameObject GO_traje;

	public Transform target;

	public GUIStyle style;

	private Ray ray4;

	private RaycastHit rayHitInfo4;

	private string queHeTocado4;

	public SpriteCollection sprites;

	/// <summary>
	/// Option counts and current choices used by clic_editar. Each choice wraps within 0 to its
	/// count - 1.
	/// </summary>
	int F_P = 7;
	int MI_P = 1;
	int C_P = 6;

	int MI_P_C ;

	int MI_S = 1;

	int C_T = 5;

	int MI_T_C;

	int C_S = 5;

	float MI_S_C ;

	string NOMBRE = "PEDRO";

	public virtual void Start()
	{
		sprites = new SpriteCollection("player");
	}

	/// <summary>
	/// Places the name field over the target's screen point, scaled by the screen y / 1000. GUI
	/// coordinates start at the top, so Screen.height - y is used. Example: a target at screen y
	/// 500 gives size 0.5, a font of 52, and a field 300 wide and 50 high whose left edge is 150 to
	/// the left of the target.
	/// </summary>
	public virtual void OnGUI()
	{
		var camara = UnityEngine.Camera.main;
		var _screen = camara.WorldToScreenPoint(target.position);
		float _size = (_screen.y / 1000.000000f);
		style.fontSize = (int) (105 * _size);
		NOMBRE = GUI.TextField(new Rect(_screen.x - 300 * _size, Screen.height - _screen.y - 900 * _size, 600 * _size, 100 * _size), NOMBRE, style);
	}

	public virtual void Update()
	{
		if (Input.GetMouseButtonDown(0)) this.clic_editar();
	}

	public virtual void CARGARPLAYER()
	{
		float color_traje = MI_S_C/10;
		Debug.Log(color_traje);
	}

	/// <summary>
	/// Raycasts against 3D colliders and picks an action by the hit object's name. Increments wrap
	/// with %. Decrements add the count back when they go below 0, so PL_P_I at MI_P 0 gives 6. Any
	/// hit, even an unknown name, ends with CARGARPLAYER.
	/// </summary>
	public virtual void clic_editar()
	{
		this.ray4 = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(this.ray4, out this.rayHitInfo4))
		{
			this.queHeTocado4 = string.Empty + this.rayHitInfo4.collider.gameObject.name;
			string tocado = this.queHeTocado4;
			if (tocado=="PL_S_M")
			{
				this.MI_S = 2;
				Debug.Log("MI_S_" + this.MI_S);
			}
			else if (tocado=="PL_S_H")
			{
				this.MI_S = 1;
				Debug.Log("MI_S_" + this.MI_S);
			}
			else if (tocado=="PL_C_A")
			{
				this.MI_S_C += 1;
				this.MI_S_C %= this.C_S;
				Debug.Log("T_" + this.MI_S + "_" + this.MI_S_C);
			}
			else if (tocado=="PL_C_B")
			{
				this.MI_S_C -= 1;
				if (!(this.MI_S_C >= 0)) this.MI_S_C += this.C_S;
				Debug.Log("T_" + this.MI_S + "_" + this.MI_S_C);
			}
			else if (tocado=="PL_T_A")
			{
				this.MI_T_C++;
				this.MI_T_C %= this.C_T;
				Debug.Log("T_" + this.MI_S + "_" + this.MI_T_C);
			}
			else if (tocado=="PL_T_B")
			{
				this.MI_T_C--;
				if (this.MI_T_C < 0) this.MI_T_C += this.C_T;
				Debug.Log("T_" + this.MI_S + "_" + this.MI_T_C);
			}
			else if (tocado=="PL_P_D")
			{
				this.MI_P++;
				this.MI_P %= this.F_P;
				Debug.Log("P_" + this.MI_P + "_" + this.MI_P_C);
			}
			else if (tocado=="PL_P_I")
			{
				this.MI_P--;
				if (this.MI_P < 0) this.MI_P += this.F_P;
				Debug.Log("P_" + this.MI_P + "_" + this.MI_P_C);
			}
			else if (tocado=="PL_P_A")
			{
				this.MI_P_C++;
				this.MI_P_C %= this.C_P;
				Debug.Log("P_" + this.MI_P + "_" + this.MI_P_C);
			}
			else if (tocado=="PL_P_B")
			{
				this.MI_P_C--;
				if (this.MI_P_C < 0) this.MI_P_C += this.C_P;
				Debug.Log("P_" + this.MI_P + "_" + this.MI_P_C);
			}
			else if (tocado=="GUARDAR") Debug.Log("GUARDAR");
			this.CARGARPLAYER();
		}
	}

	public virtual void Main()
	{
	}
}

[Serializable]
public class Ruleta : MonoBehaviour
{
	/// <summary>
	/// Shared wheel state. rotationz adds up the degrees turned and onda counts each 45-degree
	/// boundary crossed, so sound 15 ticks once per sector.
	/// </summary>
	[NonSerialized]
    public static float rotationz;

	[NonSerialized]
    public static int onda;

	public GameObject Go_ticket;

	public GameObject Go_girar;

	[NonSerialized]
    public static bool girar_ruleta = true;

	[NonSerialized]
    public static bool detener;

	[NonSerialized]
    public static bool ruletear;

	private float count;

	[NonSerialized]
    public static int gane;

	[NonSerialized]
    public static float random1;

	[NonSerialized]
    public static float random2;

	[NonSerialized]
    public static float random3;

	[NonSerialized]
    public static float random4;

	public GameObject[] Go_premio;

	[NonSerialized]
    public static float ganas;

	[NonSerialized]
    public static int multi;

	[NonSerialized]
    private static GameObject Go_premio_TEMP;

	public aviso_js aviso_js_TEMP;

	public TextMesh Ticket_text;

	public bool sonado;

	public virtual void Start()
	{
		// The int overload of Random.Range excludes its maximum, so random1, the top spin speed,
		// is a whole number from 110 to 119.
		Ruleta.random1 = UnityEngine.Random.Range(110, 120);
		Ruleta.random2 = UnityEngine.Random.Range(0.985f, 0.992f);
		Ruleta.random3 = UnityEngine.Random.Range(0.00111f, 0.00222f);
		Ruleta.random4 = UnityEngine.Random.Range(0.01f, 0.555f);
		this.Ticket_text = (TextMesh) this.Go_ticket.GetComponent(typeof(TextMesh));
		((TextMesh) this.Go_girar.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(71);
	}

	public virtual void Update()
	{
		if (Ruleta.ruletear) this.girar();
		this.Ticket_text.text = "TICKET:" + varS.TICKET;
	}

	/// <summary>
	/// The speed rises by 0.6 per frame until it reaches random1, then detener is set. Slowing down
	/// happens only while girar_ruleta is false and detener is true: the speed is multiplied by
	/// random2 each frame. At 3 or less the wheel stops and the prize is read from its z angle. The
	/// wheel turns count / 10 degrees per frame. Example: a speed of 115 turns it 11.5 degrees per
	/// frame.
	/// </summary>
	public virtual void girar()
	{
		if (Ruleta.girar_ruleta || !Ruleta.detener)
		{
			if (!(this.count >= Ruleta.random1)) this.count += 0.6f;
			else
			{
				Ruleta.detener = true;
				((TextMesh) this.Go_girar.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(73);
			}	
		}
		else if (!(this.count <= 3)) this.count *= Ruleta.random2;
		else
		{
			this.count = 0;
			this.gana(this.transform.localEulerAngles.z);
			Ruleta.ruletear = false;
			Ruleta.girar_ruleta = true;
			Ruleta.detener = false;
		}
        Ruleta.rotationz += this.count / 10;
		if (!(Ruleta.rotationz / 45 <= Ruleta.onda))
		{
			Ruleta.onda++;
			this.sonar();
		}
		this.transform.Rotate(0, 0, this.count/10);
	}

	public virtual void sonar()
	{
		sound.sonido(15);
	}

	/// <summary>
	/// Started from gana before the new result is set, so it pays out the previous spin's prize.
	/// The code before the first yield runs at once, using the old gane, multi and ganas. Sectors 3
	/// and 6 pay favours. The others start a coin burst unless multi is 0. Achievement 5 follows
	/// one second later.
	/// </summary>
	public static System.Collections.IEnumerator recoger()
	{
		Ruleta.random1 = UnityEngine.Random.Range(110, 120);
		Ruleta.random2 = UnityEngine.Random.Range(0.985f, 0.992f);
		Ruleta.random3 = UnityEngine.Random.Range(0.00111f, 0.00222f);
		Ruleta.random4 = UnityEngine.Random.Range(0.01f, 0.555f);
		Ruleta.rotationz = 0;
		Ruleta.onda = 0;
		UnityEngine.Object.Destroy(Ruleta.Go_premio_TEMP.gameObject);
		if (Ruleta.gane == 3 || Ruleta.gane == 6)  input_adapter.favores((int)Ruleta.ganas);
        else if (Ruleta.multi != 0) Particulas.Emitir(Ruleta.multi, Ruleta.ganas);
        yield return new WaitForSeconds(1);
        evento_logros.logrado(5);
    }

	/// <summary>
	/// The sector is Ceil(angle / 45), so 1 to 8 over a full turn. Example: 100 degrees gives 2.22,
	/// which rounds up to sector 3 and pays 15 favours. 350 degrees gives sector 8, "OUCH". An
	/// angle of exactly 0 gives 0, which matches no branch. Sectors 3 and 6 leave multi unchanged,
	/// but recoger checks gane first.
	/// </summary>
	public virtual void gana(float grado)
	{
		if (Ruleta.Go_premio_TEMP != null) StartCoroutine_Auto(Ruleta.recoger());
		((TextMesh) this.Go_girar.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(71);
		Ruleta.gane = (int) Mathf.Ceil(grado / 45);
		int sector = Ruleta.gane;
		if (sector==1)
		{
			sound.sonido(16);
			Ruleta.multi = 50;
			Ruleta.ganas = varS.VALORMEDIO * 2500;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+" + BD.Convertir_numero(Ruleta.ganas, 0);
		}
		else if (sector==2)
		{
			sound.sonido(16);
			Ruleta.multi = 15;
			Ruleta.ganas = varS.VALORMEDIO * 500;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+" + BD.Convertir_numero(Ruleta.ganas, 0);
		}
		else if (sector==3)
		{
			sound.sonido(16);
			Ruleta.ganas = 15 ;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[0], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+15";
		}
		else if (sector==4)
		{
			sound.sonido(16);
			Ruleta.multi = 35;
			Ruleta.ganas = varS.VALORMEDIO * 1500;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+" + BD.Convertir_numero(Ruleta.ganas, 0);
		}
		else if (sector==5)
		{
			sound.sonido(16);
			Ruleta.multi = 10;
			Ruleta.ganas = varS.VALORMEDIO * 250;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+" + BD.Convertir_numero(Ruleta.ganas, 0);
		}
		else if (sector==6)
		{
			sound.sonido(16);
			Ruleta.ganas = 25 ;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[0], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+25";
		}
		else if (sector==7)
		{
			sound.sonido(16);
			Ruleta.multi = 25;
			Ruleta.ganas = varS.VALORMEDIO * 1000;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "+" + BD.Convertir_numero(Ruleta.ganas, 0);
		}
		else if (sector==8)
		{
			sound.sonido(17);
			Ruleta.multi = 0;
			Ruleta.ganas = 0 ;
			Ruleta.Go_premio_TEMP = (GameObject) UnityEngine.Object.Instantiate(this.Go_premio[1], new Vector3(7, 0, 0), Quaternion.Euler(0, 0, 0));
			this.aviso_js_TEMP = (aviso_js) Ruleta.Go_premio_TEMP.GetComponent("aviso_js");
			this.aviso_js_TEMP.number = "OUCH";
		}
	}

	public virtual void Main()
	{
	}
}
