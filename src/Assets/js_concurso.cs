/*
 * Fills a panel of TextMesh labels once, at Start, from BD lookups chosen by
 * input_adapter.array_id. cargarevento maps each array_id to a random range of tipo values, or to
 * one fixed value. It then hands tipo to descripcion, which lays out a one- to three-line
 * description, and writes the title, subtitle and value labels and sets label and button colours
 * for that case. The tipo field keeps the chosen value, and nothing here changes it after Start.
 * Update and Main are empty.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class js_concurso : MonoBehaviour
{
	public GameObject GO_texto_Titulo;
	public GameObject GO_texto_SubTitulo;
	/// <summary>
	/// descripcion writes to indexes 0 to 2, so three-part text needs three entries. Even
	/// single-line text needs at least two entries, because that case writes to index 1.
	/// </summary>
	public GameObject[] GO_texto_Descripcion;
	public GameObject GO_texto_X;
	public GameObject GO_texto_S;
	public GameObject GO_texto_OK;
	public GameObject GO_texto_M_X;
	public GameObject GO_texto_M_F;
	public GameObject GO_button_I;
	public GameObject GO_button_D;
	/// <summary>
	/// Set by cargarevento and passed to every BD lookup here that takes an index.
	/// </summary>
	public int tipo;

	public virtual void Start()
	{
		cargarevento();
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// The parameter shadows the field of the same name, and cargarevento passes the field's value.
	/// </summary>
	public virtual void descripcion(int tipo)
	{
		// Splits at each ';' (the first char of ";"), so "A;B" gives two pieces. Split always
		// returns at least one element, so an empty string falls into the one-line case.
		string[] texto = BD.getdescripcion(tipo).Split(new char[]{";"[0]});
		// With one piece, the middle label is centred by moving it to x = 0 with a MiddleCenter
		// anchor. Labels 0 and 2 keep whatever text they already had.
		if (texto.Length == 1)
		{
			Vector3 pos1 = ((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).transform.position;
			pos1.x = 0;
			((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).transform.position = pos1;
			((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).anchor = TextAnchor.MiddleCenter;
			((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).text = texto[0];
		}
		if (texto.Length == 2)
		{
			((TextMesh)GO_texto_Descripcion[0].GetComponent(typeof(TextMesh))).text = texto[0];
			((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).text = texto[1];
		}
		// Three pieces fill all three labels. Four or more pieces match no case and leave every
		// label unchanged.
		if (texto.Length == 3)
		{
			((TextMesh)GO_texto_Descripcion[0].GetComponent(typeof(TextMesh))).text = texto[0];
			((TextMesh)GO_texto_Descripcion[1].GetComponent(typeof(TextMesh))).text = texto[1];
			((TextMesh)GO_texto_Descripcion[2].GetComponent(typeof(TextMesh))).text = texto[2];
		}
	}

	/// <summary>
	/// Green is the default for the X and S labels, and only array_id 3 and 4 recolour them red
	/// afterwards. Each case is a separate if, but array_id holds one value, so at most one branch
	/// runs. A value outside 1 to 7 leaves the texts untouched and tipo at its previous value.
	/// </summary>
	public virtual void cargarevento()
	{
		((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).color = BD.colores("VERDE");
		((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).color = BD.colores("VERDE");
		if (input_adapter.array_id == 1)
		{
			// The int overload of Random.Range excludes its upper bound, so tipo is 0, 1 or 2. In
			// the same way, the later cases give 3-5, 6-8, 9-10, 12-14 and 15-17.
			tipo = UnityEngine.Random.Range(0, 3);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = "X" + BD.getvalor_X(tipo);
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = BD.getvalor_S(tipo) + " " + BD.GET_IDIOM(75);
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = "X" + BD.getvalor_M_X(tipo);
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = BD.getvalor_M_F();
		}
		if (input_adapter.array_id == 2)
		{
			tipo = UnityEngine.Random.Range(3, 6);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = "X" + BD.getvalor_X(tipo);
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = BD.getvalor_S(tipo) + " " + BD.GET_IDIOM(75);
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = "X" + BD.getvalor_M_X(tipo);
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = BD.getvalor_M_F();
		}
		// This case swaps the roles of the two value labels: S shows the "X"-prefixed getvalor_X
		// and X shows getvalor_R.
		if (input_adapter.array_id == 3)
		{
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			tipo = UnityEngine.Random.Range(6, 9);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = "X" + BD.getvalor_X(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = BD.getvalor_R(tipo);
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(76);
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = "SHOW ADS";
		}
		if (input_adapter.array_id == 4)
		{
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			tipo = UnityEngine.Random.Range(9, 11);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).renderer.material.color = BD.colornivel(0);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = "1/" + BD.getvalor_X(tipo);
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = BD.getvalor_S(tipo) + " " + BD.GET_IDIOM(75);
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(76);
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = "SHOW ADS";
		}
		// Only fixes tipo at 11. No description or label is written, so the texts keep their scene
		// values.
		if (input_adapter.array_id == 5)
		{
			tipo = 11;
		}
		// Cases 6 and 7 differ only in their tipo ranges, 12-14 versus 15-17. Both write fixed
		// strings to the X, S and OK labels and tint the two button sprites red and blue.
		if (input_adapter.array_id == 6)
		{
			tipo = UnityEngine.Random.Range(12, 15);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = "ADS";
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = "PROMOTION";
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = "NO";
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(81);
			((SpriteRenderer)GO_button_I.GetComponent(typeof(SpriteRenderer))).color = BD.colores("ROJO");
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			((SpriteRenderer)GO_button_D.GetComponent(typeof(SpriteRenderer))).color = BD.colores("AZUL");
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).color = BD.colores("AZUL");
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).color = BD.colores("LILA");
		}
		if (input_adapter.array_id == 7)
		{
			tipo = UnityEngine.Random.Range(15, 18);
			descripcion(tipo);
			((TextMesh)GO_texto_Titulo.GetComponent(typeof(TextMesh))).text = BD.getnombre1(tipo);
			((TextMesh)GO_texto_SubTitulo.GetComponent(typeof(TextMesh))).text = BD.getnombre2(tipo);
			((TextMesh)GO_texto_X.GetComponent(typeof(TextMesh))).text = "ADS";
			((TextMesh)GO_texto_S.GetComponent(typeof(TextMesh))).text = "PROMOTION";
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).text = "NO";
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).text = BD.getvalor_OK();
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(81);
			((SpriteRenderer)GO_button_I.GetComponent(typeof(SpriteRenderer))).color = BD.colores("ROJO");
			((TextMesh)GO_texto_OK.GetComponent(typeof(TextMesh))).color = BD.colores("ROJO");
			((SpriteRenderer)GO_button_D.GetComponent(typeof(SpriteRenderer))).color = BD.colores("AZUL");
			((TextMesh)GO_texto_M_X.GetComponent(typeof(TextMesh))).color = BD.colores("AZUL");
			((TextMesh)GO_texto_M_F.GetComponent(typeof(TextMesh))).color = BD.colores("LILA");
		}
	}

	public virtual void Main()
	{
	}
}
