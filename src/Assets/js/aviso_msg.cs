/*
 * Builds a notice from evento_logros.tipo: an icon plus a localized sentence around the P_LOGROS
 * value.
 */
using System;
using UnityEngine;

[Serializable]
public class aviso_msg : MonoBehaviour
{
	public GameObject Go_TEXT = null;
	
	public GameObject Go_icono = null;
	
	public SpriteCollection sprites = null;
	
	public Sprite[] AllSprite;
	
	public virtual void Start()
	{
		this.sprites = new SpriteCollection("investments");
		// Type 2 takes the icon from the investments sheet by M_INV minus one. Other types index
		// AllSprite by tipo minus one.
		if (evento_logros.tipo == 2)
		{
			Debug.Log("M_INV" + evento_logros.M_INV);
			((SpriteRenderer)Go_icono.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("investments_" + (evento_logros.M_INV - 1));
		}
		else
		{
			((SpriteRenderer)Go_icono.GetComponent(typeof(SpriteRenderer))).sprite = AllSprite[evento_logros.tipo - 1];
		}
		// The text uses two strings offset by tipo, for example tipo 3 gives strings 50 and 55.
		// Tipo 4 passes the value through BD.nivel with no space before it.
		if (evento_logros.tipo == 4)
		{
			((TextMesh)Go_TEXT.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(47 + evento_logros.tipo) + BD.nivel(PlayerPrefs.GetInt("P_LOGROS")) + " " + BD.GET_IDIOM(52 + evento_logros.tipo);
		}
		else
		{
			((TextMesh)Go_TEXT.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(47 + evento_logros.tipo) + " " + PlayerPrefs.GetInt("P_LOGROS") + " " + BD.GET_IDIOM(52 + evento_logros.tipo);
		}
	}
	
	public virtual void Update()
	{
		
	}
}
