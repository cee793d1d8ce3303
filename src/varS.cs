/*
 * Holds game-wide values in public static fields and draws the on-screen HUD from them each GUI
 * pass. The statics belong to the class, not to an instance, so any script can read or set them
 * without a reference, and Unity does not save them with the scene. OnGUI sizes and places every
 * label relative to where the world origin lands on screen. When WINNER is nonzero, it swaps the
 * whole HUD for a single counter.
 */
using System;
using UnityEngine;

[Serializable]
public class varS : MonoBehaviour
{

	/// <summary>
	/// Static fields are shared by every varS instance, so two copies in a scene read and write the
	/// same values.
	/// </summary>
	[NonSerialized]
	public static double SCORE;

	[NonSerialized]
	public static int TICKET;

	[NonSerialized]
	public static int BONUS;

	[NonSerialized]
	public static float M_BONUS;

	[NonSerialized]
	public static double VALOR_ACT;

	[NonSerialized]
	public static double VALOR_PAS;

	[NonSerialized]
	public static bool AVISO_FINAL_NUEVO;

	[NonSerialized]
	public static string MARKET;

	[NonSerialized]
	public static int WINNER;

	[NonSerialized]
	public static string TX_TIMER;

	[NonSerialized]
	public static float VALORMEDIO;

	[NonSerialized]
	public static string TX_SCORE;

	[NonSerialized]
	public static string TX_MEDIA;

	[NonSerialized]
	public static string TX_N_ACT;

	[NonSerialized]
	public static string TX_N_ACT_TEMP;

	[NonSerialized]
	public static string TX_N_PAS;

	[NonSerialized]
	public static string TX_N_PAS_TEMP;

	[NonSerialized]
	public static int ENCHUFE;

	[NonSerialized]
	public static int NIVEL_PRIMARY;

	[NonSerialized]
	public static int[] ITEMS;

	[NonSerialized]
	public static int ITEMS_01;

	[NonSerialized]
	public static int ITEMS_02;

	[NonSerialized]
	public static int ITEMS_03;

	[NonSerialized]
	public static int ITEMS_04;

	[NonSerialized]
	public static int ITEMS_05;

	[NonSerialized]
	public static int ITEMS_06;

	[NonSerialized]
	public static int ITEMS_07;

	[NonSerialized]
	public static int ITEMS_08;

	[NonSerialized]
	public static int ITEMS_09;

	[NonSerialized]
	public static int ITEMS_11;

	[NonSerialized]
	public static int ITEMS_12;

	[NonSerialized]
	public static int ITEMS_13;

	[NonSerialized]
	public static int STATE;

	public Transform target;

	public GUIStyle style;

	public GUIStyle style2;

	public GUIStyle style3;

	public GUIStyle style4_ticket;

	public GUIStyle style5;

	private float count;

		public varS() {
		this.count = 1f;
	}

	public virtual void Start()
	{
		// MARKET is set only here, so it is unset until this component's Start has run.
		MARKET = "https://play.google.com/store/apps/details?id=lorrovik.billionaire.clicker";
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		// Scaling comes from the world origin's screen height: if the origin lands at screen y
		// 500, escala is 0.5 and the score font becomes 32 points.
		Camera camara = Camera.main;
		Vector3 origen = camara.WorldToScreenPoint(new Vector3(0f, 0f, 0f));
		float escala = origen.y / 1000;
		if (WINNER == 0)
		{
			style.fontSize = (int)(65 * escala);
			// GUI rects measure y from the top while WorldToScreenPoint measures from the bottom,
			// so Screen.height - origen.y flips the origin into GUI space before the scaled offset
			// is subtracted.
			GUI.Label(new Rect(origen.x - 300 * escala, Screen.height - origen.y - 1005 * escala, 600 * escala, 100 * escala), TX_SCORE, style);
			style.fontSize = (int)(40 * escala);
			GUI.Label(new Rect(origen.x - 300 * escala, Screen.height - origen.y - 955 * escala, 600 * escala, 100 * escala), TX_MEDIA + "/" + BD.GET_IDIOM(75), style);
			style2.fontSize = (int)(50 * escala);
			GUI.Label(new Rect(origen.x - 1010 * escala, Screen.height - origen.y - 995 * escala, 600 * escala, 100 * escala), ENCHUFE + "", style2);
			style4_ticket.fontSize = (int)(50 * escala);
			GUI.Label(new Rect(origen.x + 400 * escala, Screen.height - origen.y - 995 * escala, 600 * escala, 100 * escala), TICKET + "", style4_ticket);
			// The bonus label is skipped at zero, so a bonus of 15 shows "+15%" and a bonus of 0
			// shows nothing.
			if (BONUS != 0)
			{
				style2.fontSize = (int)(40 * escala);
				GUI.Label(new Rect(origen.x - 300 * escala, Screen.height - origen.y - 1015 * escala, 600 * escala, 100 * escala), "+" + BONUS + "%", style2);
			}
			style3.fontSize = (int)(40 * escala);
			// The timer is drawn twice, 3 scaled units apart, and the style5 copy goes first so
			// the style3 copy paints over it.
			GUI.Label(new Rect(origen.x + 163 * escala, Screen.height - origen.y - 897 * escala, 600 * escala, 100 * escala), TX_TIMER, style5);
			GUI.Label(new Rect(origen.x + 160 * escala, Screen.height - origen.y - 900 * escala, 600 * escala, 100 * escala), TX_TIMER, style3);
		}
		else
		{
			style.fontSize = (int)(65 * escala);
			// This reuses the score's font size and rectangle, so the counter takes the score's
			// place.
			GUI.Label(new Rect(origen.x - 300 * escala, Screen.height - origen.y - 1005 * escala, 600 * escala, 100 * escala), input_adapter.contador_final + "", style);
		}
	}
}
