/*
 * Runs the primary click-upgrade shop. Whenever varS.NIVEL_PRIMARY differs from the static
 * nivel_old, Update recomputes the current and next click value and the upgrade cost. It sends the
 * value to input_adapter.valor_clic and the cost to coste_E, then refreshes the icons and labels.
 * The static clic method buys a level using coste_E, so Update must have run first. Every fourth
 * level below 73 also spawns a notice, which eliminaraviso later closes.
 */
using UnityEngine;

[System.Serializable]
public class Mejora_boli : MonoBehaviour 
{
	public GameObject Go_coste;
	public GameObject Go_icono;
	public GameObject Go_icono_next;
	public GameObject Go_valor;
	public GameObject Go_nivel;
	public GameObject Go_valor_next;
	public GameObject Go_nivel_next;
	
	private SpriteCollection sprites;
	
	private float coste, valor, valor_next;
	public static float coste_E;
	private float valor_E;
	/// <summary>
	/// Starting at -1 means the first Update always refreshes.
	/// </summary>
	public static int nivel_old=-1;
	
	public static aviso_item aviso_item_TEMP;
	public static GameObject Go_aviso_TEMP;
	public GameObject Go_aviso;
	public static GameObject Go_aviso_static;
	public static int var_item;

	public void Start () 
	{
		
		sprites = new SpriteCollection("objetos");
		Go_aviso_static=Go_aviso;
		valor=.01f;
	}
	public void Update () 
	{
		if(varS.NIVEL_PRIMARY!=nivel_old)
		{
			// NIVEL_PRIMARY/10 is integer division, so the final icon starts at level 60.
			if(Mathf.Ceil(varS.NIVEL_PRIMARY/10)>=6) 
			{
				Go_icono.GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("06_10");
				Go_icono_next.GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("06_10");
			}
			else 
			{
				// The next icon uses the level plus one, so level 9 gives Ceil(10.1/10)=2, which
				// is "02_10".
				if(Mathf.Ceil((varS.NIVEL_PRIMARY+1.1f)/10)>=6) 
					Go_icono_next.GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("06_10");
				else Go_icono_next.GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("0"+Mathf.Ceil((varS.NIVEL_PRIMARY+1.1f)/10)+"_10");
				
				Go_icono.GetComponent<SpriteRenderer>().sprite= sprites.GetSprite("0"+Mathf.Ceil((varS.NIVEL_PRIMARY+.1f)/10)+"_10");
			}

			
			valor=(getvalor(varS.NIVEL_PRIMARY+1))*varS.M_BONUS;
			valor_next=(getvalor(varS.NIVEL_PRIMARY+2))*varS.M_BONUS;
			coste=getcoste(varS.NIVEL_PRIMARY+1);
			input_adapter.valor_clic=valor;
			valor_E=valor;
			varS.TX_N_ACT=BD.Convertir_numero(valor_E,0);
			varS.TX_N_ACT_TEMP="0";
			coste_E=coste;
			
			Go_nivel.GetComponent<TextMesh>().text=""+BD.nivel(varS.NIVEL_PRIMARY);
			Go_nivel_next.GetComponent<TextMesh>().text=""+BD.nivel(varS.NIVEL_PRIMARY+1);
			Go_valor.GetComponent<TextMesh>().text="+"+varS.TX_N_ACT;
			Go_valor_next.GetComponent<TextMesh>().text=""+BD.Convertir_numero(valor_next,0);
			Go_coste.GetComponent<TextMesh>().text=""+BD.Convertir_numero(coste_E,0);

			nivel_old=varS.NIVEL_PRIMARY;
		}
	}
	/// <summary>
	/// A loop builds the value for level a: a=1 gives 1.05, a=2 gives 2.10, a=3 gives 9.45, and
	/// each later level multiplies by 1.7, so a=4 gives 16.065. Any a below 1 returns 0.
	/// </summary>
	public float getvalor(int a)
	{
		int n=1;
		float d=0;
		while(a>=n)
		{
			if(n==1)d=1.05f;
			if(n==2)d=2.10f;
			if(n==3)d=9.45f;
			if(n>3)d*=1.7f;
			n++;
		}
		return d;
	}
	/// <summary>
	/// A loop builds the cost: a=1 gives 200, a=2 gives 6000, and each later level multiplies by
	/// 1.81, so a=3 gives 10860.
	/// </summary>
	public float getcoste(int a)
	{
		int n=1;
		float d=0;
		while(a>=n)
		{
			if(n==1)d=200;
			if(n==2)d=6000;
			if(n>2)d*=1.81f;
			n++;
		}
		return d;
	}
	
	public static void eliminaraviso()
	{
		// var_item 8 sets ITEMS_02 to 2, and var_item 40 uses (40-36)/4 to set ITEMS_01 to 3.
		if(var_item<37)
		{
			Debug.Log("ITEMS_0"+var_item/4);
			PlayerPrefs.SetInt("ITEMS_0"+var_item/4,2);
			Escenario.cambio(var_item/4);
		}
		if(var_item>37)
		{
			Debug.Log("ITEMS_0"+((var_item-36)/4));
			PlayerPrefs.SetInt("ITEMS_0"+((var_item-36)/4),3);
			Escenario.cambio((var_item-36)/4);
		}
		Destroy(Go_aviso_TEMP.gameObject);
	}
	
	public static void clic (float score)
	{
		if(score>=coste_E)	
		{
			
			sound.sonido(6);
			varS.NIVEL_PRIMARY=varS.NIVEL_PRIMARY+1;
			PlayerPrefs.SetInt("NIVEL_PRIMARY", varS.NIVEL_PRIMARY);
			input_adapter.marcador(coste_E*-1);
			// This matches levels 4, 8 and so on up to 72.
			if(varS.NIVEL_PRIMARY%4==0 && varS.NIVEL_PRIMARY <73)
			{
				var_item=varS.NIVEL_PRIMARY;
				Go_aviso_TEMP=(GameObject)Instantiate(Go_aviso_static,new Vector3(7,0,2),Quaternion.Euler(0, 0, 0)); 
				aviso_item_TEMP=(aviso_item)Go_aviso_TEMP.GetComponent("aviso_item");
				aviso_item_TEMP.item=var_item;
				sound.sonido(12);
			}
			evento_logros.logrado(9);
		}
		else sound.sonido(2);
	}
	
	public void Main (){}
}
