/*
 * Drives an item upgrade menu: Update watches input_adapter.in_edit and slides between a selection
 * panel and an edit panel, and the static clic handles slot button presses. clic writes the chosen
 * slot to the PlayerPrefs key ITEMS_xx, and for items 11 to 13 it also writes the number of paid
 * slots to ITEMS_C_xx and charges varS.ENCHUFE. Because clic is static it cannot reach the panels,
 * so it raises the static botonee flag (and reiniciar after a purchase), and the next Update
 * redraws through botonear or replays mostrareditar.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mejoras_edit : MonoBehaviour 
{
	public GameObject GO_select;
	public GameObject GO_edit;
	public GameObject GO_bonus;
	public Vector3 GO_select_V;
	public Vector3 GO_edit_V;
	
	private SpriteCollection sprites;
	private SpriteCollection spritesbuenos;
	
	/// <summary>
	/// Set by clic after a purchase so that Update replays the whole edit-panel slide instead of
	/// only refreshing the labels.
	/// </summary>
	public static bool reiniciar;
	/// <summary>
	/// Raised by the static clic when the stored selection changes; Update clears it and redraws
	/// once per change.
	/// </summary>
	public static bool botonee;
		
	/// <summary>
	/// Remembers whether the edit panel is showing, so each change of in_edit between zero and
	/// nonzero starts only one slide coroutine.
	/// </summary>
	public bool editando=false;
	
	public Sprite spritecandado;
	public Sprite spritenormal;
	public GameObject[] GO_imagen;
	public GameObject[] GO_candado;
	public GameObject[] GO_texto;


	public void Start () 
	{
		// Unlocked slots draw from "objetos" and locked slots from "objetos_blocked"; both use
		// names such as "02_05" for slot 2 of item 5.
		spritesbuenos = new SpriteCollection("objetos");
		sprites = new SpriteCollection("objetos_blocked");
		GO_select_V=GO_select.transform.position;
		GO_edit_V=GO_edit.transform.position;
	}
	public void Update () 
	{
		// An in_edit of zero means no item is being edited; both checks fire only on the
		// transition, not on every frame.
		if(input_adapter.in_edit==0 && editando==true)
		{
			editando=false;
			StartCoroutine_Auto(mostrarselect());
		}
		if(input_adapter.in_edit!=0 && editando==false)
		{
			editando=true;
			StartCoroutine_Auto(mostrareditar(input_adapter.in_edit));
		}
		// After a purchase the panel slides again and then redraws; a plain reselection only
		// redraws the labels.
		if(botonee==true)
		{
			botonee=false;
			
			if(reiniciar)StartCoroutine_Auto(mostrareditar(input_adapter.in_edit));
			else botonear(input_adapter.in_edit);
		}
	}
	public virtual IEnumerator mostrarselect ()
	{
		// 21 steps with a from 0 to 20: the select panel moves from this object's x plus 7 to plus
		// 0 while the edit panel moves from plus 0 to plus 7, so step 10 puts both at plus 3.5.
		// Each wait lasts at least one frame.
		for(float a=0;a<=20;a++)
		{ 
			yield return new WaitForSeconds (0.0005f);
			GO_select.transform.position = new Vector3(transform.position.x+Mathf.Lerp(7,0,a/20), GO_select.transform.position.y, GO_select.transform.position.z);
			GO_edit.transform.position = new Vector3(transform.position.x+Mathf.Lerp(0,7,a/20),GO_edit.transform.position.y, GO_edit.transform.position.z);
		}
		// Scales are restored to 2.6 and sprites cleared so the next item starts blank.
		GO_imagen[0].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[1].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[2].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[0].GetComponent<SpriteRenderer>().sprite=null;
		GO_imagen[1].GetComponent<SpriteRenderer>().sprite=null;
		GO_imagen[2].GetComponent<SpriteRenderer>().sprite=null;
	}
	
	
	public virtual void botonear (int id)
	{
		// Items 11, 12 and 13 have paid slots; every other item only shows which of its three
		// slots is chosen.
		if(input_adapter.in_edit==11||input_adapter.in_edit==12||input_adapter.in_edit==13)
		{
			GO_bonus.active=true;
			// ITEMS_C_xx counts the bought slots of this item, zero to three (in_edit 11 reads
			// "ITEMS_C_11"); the first a images use unlocked sprites and the rest blocked ones.
			int a=PlayerPrefs.GetInt("ITEMS_C_"+input_adapter.in_edit.ToString("D2"));
			switch(a)
			{
			case 0:
				GO_imagen[0].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("01_"+id.ToString("D2"));
				GO_imagen[1].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("02_"+id.ToString("D2"));
				GO_imagen[2].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("03_"+id.ToString("D2"));
				// The next unpaid slot shows its price, (a+1)*100 followed by text 69: 100 in slot
				// 0 here, 200 in slot 1 when a is 1.
				GO_texto[0].GetComponent<TextMesh>().text=""+((a+1)*100)+" "+BD.GET_IDIOM(69);
				break;
			case 1:
				GO_imagen[0].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("01_"+id.ToString("D2"));
				GO_imagen[1].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("02_"+id.ToString("D2"));
				GO_imagen[2].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("03_"+id.ToString("D2"));
				GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
				GO_texto[1].GetComponent<TextMesh>().text=((a+1)*100)+" "+BD.GET_IDIOM(69);
				break;
			// With two slots bought, text 22 marks the slot stored in ITEMS_xx and text 23 the
			// other one; slot 2 shows the price 300.
			case 2:
				GO_imagen[0].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("01_"+id.ToString("D2"));
				GO_imagen[1].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("02_"+id.ToString("D2"));
				GO_imagen[2].GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("03_"+id.ToString("D2"));
				
				{if (PlayerPrefs.GetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"))==1)
					{GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
					GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);}
				else
					{GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
					GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);}}
				GO_texto[2].GetComponent<TextMesh>().text=((a+1)*100)+" "+BD.GET_IDIOM(69);
				break;
			case 3:
				GO_imagen[0].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("01_"+id.ToString("D2"));
				GO_imagen[1].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("02_"+id.ToString("D2"));
				GO_imagen[2].GetComponent<SpriteRenderer>().sprite = spritesbuenos.GetSprite("03_"+id.ToString("D2"));
				GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[2].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				
				// ITEMS_xx holds a 1-based slot number, so a stored 2 overwrites GO_texto[1] with
				// text 22.
				GO_texto[PlayerPrefs.GetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"))-1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
				break;
			}
		}
		else{
			GO_bonus.active=false;
			// Same marking for items without paid slots: slot a-1 gets text 22 and the others 23;
			// a value outside 1 to 3 leaves the texts unchanged, and this branch sets no sprites.
			int a=PlayerPrefs.GetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"));
			if(a==1)
			{
				GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
				GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[2].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				}
			else if(a==2)
			{
				GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
				GO_texto[2].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				}
			else if(a==3)
			{
				GO_texto[0].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[1].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(23);
				GO_texto[2].GetComponent<TextMesh>().text=""+BD.GET_IDIOM(22);
				}
			}
	}

	public static void clic(int id_boton)
	{

			if(input_adapter.in_edit==11||input_adapter.in_edit==12||input_adapter.in_edit==13)
		{
			// A slot numbered above the bought count costs id_boton*100: with ENCHUFE 250 and
			// id_boton 2, 200 is taken and 50 remains. Buying sets both the selection and the
			// bought count to id_boton. The first else below belongs to the money check and plays
			// sound 2; the second belongs to this bought-count check.
			if(PlayerPrefs.GetInt("ITEMS_C_"+input_adapter.in_edit.ToString("D2"))<id_boton)
				if(varS.ENCHUFE>=id_boton*100)
				{
					sound.sonido(6);
					varS.ENCHUFE=varS.ENCHUFE-(id_boton*100);
					PlayerPrefs.SetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"),id_boton);
					PlayerPrefs.SetInt("ITEMS_C_"+input_adapter.in_edit.ToString("D2"),id_boton);
					Escenario.cambio(input_adapter.in_edit);
					botonee=true;
					reiniciar=true;
				}
				else sound.sonido(2);
			else if(id_boton!=PlayerPrefs.GetInt("ITEMS_"+input_adapter.in_edit.ToString("D2")))
				{
				
				// A bought slot is selected at no cost, and only when it differs from the current
				// selection.
				PlayerPrefs.SetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"),id_boton);
				Escenario.cambio(input_adapter.in_edit);
				botonee=true;
			}
			// Runs on every click for items 11 to 13, whether or not anything was bought or
			// changed.
			BD.changebonus(true);
		}
		else if(id_boton!=PlayerPrefs.GetInt("ITEMS_"+input_adapter.in_edit.ToString("D2")))
			{
				// Other items switch slot at no cost; clicking the current slot does nothing.
				PlayerPrefs.SetInt("ITEMS_"+input_adapter.in_edit.ToString("D2"),id_boton);
				Escenario.cambio(input_adapter.in_edit);
				botonee=true;
			}
	}

	/// <summary>
	/// Mirror of mostrarselect: the select panel leaves to plus 7 and the edit panel arrives at
	/// plus 0, then the images are cleared and botonear redraws item id.
	/// </summary>
	public virtual IEnumerator mostrareditar (int id)
	{
		for(float a=0;a<=20;a++)
		{
			yield return new WaitForSeconds (0.0005f);
			GO_select.transform.position = new Vector3(transform.position.x+Mathf.Lerp(0,7,a/20), GO_select.transform.position.y, GO_select.transform.position.z);
			GO_edit.transform.position = new Vector3(transform.position.x+Mathf.Lerp(7,0,a/20),GO_edit.transform.position.y, GO_edit.transform.position.z);
		}
		GO_imagen[0].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[1].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[2].transform.localScale = new Vector3 (2.6f,2.6f,2.6f);
		GO_imagen[0].GetComponent<SpriteRenderer>().sprite=null;
		GO_imagen[1].GetComponent<SpriteRenderer>().sprite=null;
		GO_imagen[2].GetComponent<SpriteRenderer>().sprite=null;
		botonear(id);
	}
}
