/*
 * Runs a chain of achievement goals kept in PlayerPrefs. "LOGROS" is the current goal number and
 * "P_LOGROS" is what is still left to do. LOGRO turns the goal number into a kind (tipo) and a
 * starting target. Other code reports progress through logrado, which counts down and, when the
 * count reaches zero, gives a reward, moves to the next goal and shows a popup. Update shows the
 * welcome popup on first play, counts played seconds and redraws the goal icon and text.
 */
using UnityEngine;

[System.Serializable]
public class evento_logros : MonoBehaviour {
	public GameObject Go_evento_Bienvenida;
	public GameObject Go_evento_REBUENA;
    public GameObject Go_evento_Logro;
    [System.NonSerialized]
    public static GameObject Go_evento_Logro_ST;
	public GameObject Go_TEXT;
	public GameObject Go_icono;
	public Sprite[] AllSprite;
	private float timer;
	[System.NonSerialized]
	public static int tipo;
	[System.NonSerialized]
	public static int M_INV;
	/// <summary>
	/// Starts at -1 so the first info call always sets the icon.
	/// </summary>
	public int oldtipo = -1;
    [System.NonSerialized]
    public static GameObject Go_evento_TEMP;
    public SpriteCollection sprites;
	public void Start()
	{
        Go_evento_Logro_ST = Go_evento_Logro;
        sprites = new SpriteCollection("investments");
        // A pending final notice shows the alternate popup and restarts the chain at goal 1.
        // Otherwise a goal that was already saved is restored with its remaining count.
        if (UnityEngine.PlayerPrefs.GetInt("AVISO_FINAL_NUEVO") ==1)
        {
            UnityEngine.Debug.Log("CARGAR REHOLA");
            UnityEngine.PlayerPrefs.SetInt("AVISO_FINAL_NUEVO",0);
            Go_evento_TEMP = (GameObject)UnityEngine.Object.Instantiate(Go_evento_REBUENA, new Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
            UnityEngine.PlayerPrefs.SetInt("LOGROS", 1);
            LOGRO(UnityEngine.PlayerPrefs.GetInt("LOGROS"));
        }
        else if (UnityEngine.PlayerPrefs.GetInt("LOGROS") != 0)
        {
            LOGRO(UnityEngine.PlayerPrefs.GetInt("LOGROS"));
        }
    }

	public void Update()
	{
		if (varS.WINNER == 0) {
			// A stored goal of 0 means first play, so goal 1 is started and the welcome popup
			// replaces any popup that is open.
			if (UnityEngine.PlayerPrefs.GetInt("LOGROS") == 0) {
				if (Go_evento_TEMP != null) UnityEngine.Object.Destroy(Go_evento_TEMP.gameObject);
				Go_evento_TEMP = (GameObject)UnityEngine.Object.Instantiate(Go_evento_Bienvenida, new Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
				UnityEngine.PlayerPrefs.SetInt("LOGROS", 1);
				LOGRO(UnityEngine.PlayerPrefs.GetInt("LOGROS"));
			}
			tiempo();
			info();
		}		else {
			if (Go_evento_TEMP != null) {
				UnityEngine.Object.Destroy(Go_evento_TEMP.gameObject);
			}
		}
	}
    public static void eliminaraviso()
    {
        UnityEngine.Object.Destroy(Go_evento_TEMP.gameObject);
    }
	public void tiempo()
	{
		timer += UnityEngine.Time.deltaTime;
		// Only one second is added per tick and the leftover fraction is dropped, because timer is
		// reset to 0 instead of reduced by 1.
		if (timer >= 1) {
			UnityEngine.PlayerPrefs.SetInt("TIMER", (UnityEngine.PlayerPrefs.GetInt("TIMER") + 1));
			varS.TX_TIMER = segundero(UnityEngine.PlayerPrefs.GetInt("TIMER"));
			timer = 0;
		}
	}
	public string segundero(int segundos)
	{
		System.TimeSpan t = System.TimeSpan.FromSeconds(segundos);
		return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
	}
	public void info()
	{
		if (tipo != 0) {
			if (tipo != oldtipo) {
				// Investment goals use the investment sprite indexed by M_INV minus 1. The other
				// kinds use AllSprite, indexed by tipo minus 1.
				if (tipo == 2) {
					UnityEngine.Debug.Log("M_INV" + M_INV);
                    (Go_icono.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = sprites.GetSprite("investments_" + (M_INV - 1));
                }				
				else {
					(Go_icono.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = AllSprite[tipo - 1];
				}
				oldtipo = tipo;
			}
			// The text is made from label 47+tipo, the remaining count and label 52+tipo, so kind
			// 1 uses labels 48 and 53. Kind 4 shows its target as a level through BD.nivel.
			if (tipo == 4) {
				(Go_TEXT.GetComponent(typeof(TextMesh)) as TextMesh).text = BD.GET_IDIOM(47 + tipo) + BD.nivel(UnityEngine.PlayerPrefs.GetInt("P_LOGROS")) + " " + BD.GET_IDIOM(52 + tipo);
			}			else {
				(Go_TEXT.GetComponent(typeof(TextMesh)) as TextMesh).text = BD.GET_IDIOM(47 + tipo) + " " + UnityEngine.PlayerPrefs.GetInt("P_LOGROS") + " " + BD.GET_IDIOM(52 + tipo);
			}
		}
	}
	public static void logrado(int tip)
	{
		if (tip == tipo) {
			UnityEngine.PlayerPrefs.SetInt("P_LOGROS", UnityEngine.PlayerPrefs.GetInt("P_LOGROS") - 1);
		}
		// For level goals, reporting event 9 while the player's level equals the target completes
		// the goal at once.
		if (tip == 9 && tipo == 4) {
			if (varS.NIVEL_PRIMARY == UnityEngine.PlayerPrefs.GetInt("P_LOGROS")) {
				UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 0);
			}
		}
		if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
			UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 0);
			UnityEngine.PlayerPrefs.SetInt("LOGROS", UnityEngine.PlayerPrefs.GetInt("LOGROS") + 1);
			// The reward uses the kind of the goal just finished, because LOGRO only changes tipo
			// after this point. Level goals give a saved ticket. Other goals emit a bigger burst
			// of particles from goal 5 on.
			if (tipo != 4) {
				if (UnityEngine.PlayerPrefs.GetInt("LOGROS") < 5) {
					Particulas.Emitir(10, varS.VALORMEDIO * 50);
				}				else {
					Particulas.Emitir(25, varS.VALORMEDIO * 200);
				}
			}			else {
				varS.TICKET++;
				UnityEngine.PlayerPrefs.SetInt("TICKET", varS.TICKET);
			}
			if (tipo == 2) {
				// Clears the cached investment index, so the next investment goal looks up a new
				// one.
				UnityEngine.PlayerPrefs.SetInt("INV_LOGROS", 0);
			}
			sound.sonido(11);
			LOGRO(UnityEngine.PlayerPrefs.GetInt("LOGROS"));
			if (Go_evento_TEMP != null) UnityEngine.Object.Destroy(Go_evento_TEMP.gameObject);
			Go_evento_TEMP = (GameObject)UnityEngine.Object.Instantiate(Go_evento_Logro_ST, new Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
		}
	}
	public static void LOGRO(float id)
	{
		// Goals 1 to 5 have fixed kinds. Later goals repeat kinds 1, 2, 3 and 4 through (id - 5) %
		// 4. For example, 6 gives kind 1 with a target of 240, 7 gives kind 2 with 3, 8 gives kind
		// 3 with 4, and 9 gives kind 4. Each target is set only when none is left, so a saved
		// remaining count survives a restart.
		if (id < 6) {
			float opcion = id;
			if (opcion == 1) {
				tipo = 1;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 50);
				}
			}			else if (opcion == 2) {
				tipo = 2;
				M_INV = verultimoinves();
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 3);
				}
			}			else if (opcion == 3) {
				tipo = 3;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 2);
				}
			}			else if (opcion == 4) {
				tipo = 4;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", varS.NIVEL_PRIMARY + 1);
				}
			}			else if (opcion == 5) {
				tipo = 5;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 1);
				}
			}
		}		else {
			float resto = (id - 5) % 4;
			UnityEngine.Debug.Log("TIPO" + resto);
			float opcion = resto;
			if (opcion == 1) {
				tipo = 1;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", (int)(40 * id));
				}
			}			else if (opcion == 2) {
				tipo = 2;
				M_INV = verultimoinves();
				if (M_INV > 20) {
					M_INV = 20;
				}
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", 3);
				}
			}			else if (opcion == 3) {
				tipo = 3;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", (int)(id / 2));
				}
			}			else if (opcion == 0) {
				tipo = 4;
				if (UnityEngine.PlayerPrefs.GetInt("P_LOGROS") <= 0) {
					UnityEngine.PlayerPrefs.SetInt("P_LOGROS", varS.NIVEL_PRIMARY + 1);
				}
			}
		}
	}
	/// <summary>
	/// A cached index is returned first. Otherwise it returns the first of investments 1 to 20
	/// whose level is 2 or lower, or 20 if none is, and caches the result. For example, levels 5, 5
	/// and 1 give 3.
	/// </summary>
	public static int verultimoinves()
	{
		if (UnityEngine.PlayerPrefs.GetInt("INV_LOGROS") != 0) {
			return UnityEngine.PlayerPrefs.GetInt("INV_LOGROS");
		}
		for (int i = 1; i <= 20; i++) {
			if (UnityEngine.PlayerPrefs.GetInt("NIVEL_INVEST_" + i) <= 2) {
				UnityEngine.PlayerPrefs.SetInt("INV_LOGROS", i);
				return i;
			}
			if (i >= 20) {
				UnityEngine.PlayerPrefs.SetInt("INV_LOGROS", 20);
				return 20;
			}
		}
		return 0;
	}
}
