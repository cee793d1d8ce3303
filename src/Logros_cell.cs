/*
 * Drives one achievement cell in a menu. Start picks an icon scale from id, loads the unlocked and
 * locked sprite sheets, fills the icon and text through cargarlogo, and stores positions with x
 * made relative to the Menu_Logros object. Update starts entrar or salir as the selected
 * achievement changes, and reloads the cell once each time menu 8 becomes active.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[System.Serializable]
public partial class Logros_cell : MonoBehaviour
{
	public int id;
	public GameObject GO_icono;
	public GameObject GO_fondo;
	public GameObject GO_linea1;
	public GameObject GO_linea2;
	public GameObject GO_linea3;
	public GameObject GO_porcentaje;
	public GameObject GO_padre;
	public GameObject GO_GRANDE;
	public Vector3 posicionreal;
	public Vector3 posicionreal_icono;
	public bool dentro;
	public bool listo;
	public bool refrescar;
	public float scalado;
	public SpriteCollection sprites;
	public SpriteCollection sprites_block;
	public Logros_cell()
	{
		listo = true;
		refrescar = true;
	}
	public virtual void Start()
	{
		// Ids 11, 12 and 18 get 0.65, other ids below 18 get 0.8, and ids above 18 get 0.4;
		// cargarlogo multiplies by 3, so id 5 gives an icon scale of 2.4.
		if (id < 18)
		{
			if (id == 11 || id == 12)
			{
				scalado = 0.65f;
			}
			else
			{
				scalado = 0.8f;
			}
		}
		else
		{
			if (id == 18)
			{
				scalado = 0.65f;
			}
			else
			{
				scalado = 0.4f;
			}
		}
		sprites = new SpriteCollection("logros");
		sprites_block = new SpriteCollection("logros_block");
		// Must run after scalado and both collections are set.
		cargarlogo();
		GO_padre = GameObject.Find("Menu_Logros");
		posicionreal = this.transform.position;
		posicionreal_icono = GO_icono.transform.position;
		posicionreal.x -= GO_padre.transform.position.x;
		posicionreal_icono.x -= GO_padre.transform.position.x;
	}
	public virtual void cargarlogo()
	{
		// Only a stored 1 counts as unlocked; a missing key reads as 0 and shows the locked sprite
		// with a shared second line.
		if (PlayerPrefs.GetInt("MEDALLA_" + id) == 1)
		{
			((SpriteRenderer)GO_icono.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("medalla_" + id);
			((TextMesh)GO_linea1.GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(BD.logros1[id], typeof(string));
			((TextMesh)GO_linea2.GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(BD.logros2[id], typeof(string));
		}
		else
		{
			((SpriteRenderer)GO_icono.GetComponent(typeof(SpriteRenderer))).sprite = sprites_block.GetSprite("medalla_block_" + id);
			((TextMesh)GO_linea1.GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(BD.logros1[id], typeof(string));
			((TextMesh)GO_linea2.GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(BD.Idiomas[89], typeof(string));
		}
		GO_icono.transform.localScale = new Vector3(3 * scalado, 3 * scalado, 1);
	}
	public virtual void Update()
	{
		if (id == input_adapter.in_logro)
		{
			if (!dentro && listo)
			{
				((TextMesh)GO_porcentaje.GetComponent(typeof(TextMesh))).text = String.Empty;
				dentro = true;
				StartCoroutine_Auto(entrar());
			}
		}
		else
		{
			if (dentro)
			{
				listo = false;
				dentro = false;
				StartCoroutine_Auto(salir());
				// After leaving, locked achievements show progress text from BD.logros3.
				if (PlayerPrefs.GetInt("MEDALLA_" + id) == 0)
				{
					((TextMesh)GO_porcentaje.GetComponent(typeof(TextMesh))).text = BD.logros3(id, 0);
				}
			}
		}
		// Outside menu 8, refrescar is set again every frame, so the refresh below runs once per
		// entry into menu 8.
		if (input_adapter.in_menu != 8)
		{
			if (transform.localScale.x > 3) StartCoroutine_Auto(salir());
			refrescar = true;
		}
		else if (refrescar)
		{
			if (PlayerPrefs.GetInt("MEDALLA_" + id) == 0)
			{
				((TextMesh)GO_porcentaje.GetComponent(typeof(TextMesh))).text = BD.logros3(id, 0);
			}
			else
			{
				((TextMesh)GO_porcentaje.GetComponent(typeof(TextMesh))).text = String.Empty;
			}
			cargarlogo();
			refrescar = false;
		}
	}
}
