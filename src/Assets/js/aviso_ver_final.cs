/*
 * Shows an ending's title, icon and, if it is not yet reached, a hint. An ending counts as seen
 * when its number is at most FINAL_VIEW.
 */
using System;
using UnityEngine;

[Serializable]
public class aviso_ver_final : MonoBehaviour
{
	public GameObject Go_TITULO = null;
	
	public GameObject Go_DESC = null;
	
	public GameObject Go_ICONO = null;
	
	public Sprite[] SP_ICONOS_FINAL;
	
	public virtual void Start()
	{
		if (estadisticas.id_final <= PlayerPrefs.GetInt("FINAL_VIEW"))
		{
			((SpriteRenderer)Go_ICONO.GetComponent(typeof(SpriteRenderer))).sprite = SP_ICONOS_FINAL[estadisticas.id_final];
		}
		else
		{
			((SpriteRenderer)Go_ICONO.GetComponent(typeof(SpriteRenderer))).sprite = SP_ICONOS_FINAL[0];
			if (estadisticas.id_final == 1)
			{
				((TextMesh)Go_DESC.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(41);
			}
			if (estadisticas.id_final == 2)
			{
				// Ending 2 shows the timed hint only once FINAL_VIEW is 1. Otherwise it points to
				// ending 1, and ending 3 works the same way with 2.
				if (PlayerPrefs.GetInt("FINAL_VIEW") != 1)
				{
					((TextMesh)Go_DESC.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(42) + " 1";
				}
				else
				{
					((TextMesh)Go_DESC.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(43) + this.segundero(PlayerPrefs.GetInt("ACABA"));
				}
			}
			if (estadisticas.id_final == 3)
			{
				if (PlayerPrefs.GetInt("FINAL_VIEW") != 2)
				{
					((TextMesh)Go_DESC.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(42) + " 2";
				}
				else
				{
					((TextMesh)Go_DESC.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(43) + this.segundero(PlayerPrefs.GetInt("ACABA"));
				}
			}
		}
		((TextMesh)Go_TITULO.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(40) + " " + estadisticas.id_final;
	}
	
	public virtual void Update()
	{
		
	}
	
	/// <summary>
	/// Formats seconds as hh:mm:ss from the TimeSpan parts, for example 3725 gives 01:02:05.
	/// </summary>
	public virtual string segundero(int segundos)
	{
		TimeSpan t = TimeSpan.FromSeconds(segundos);
		return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
	}
}
