/*
 * Fills the end notice with the timer text and the icon indexed by the FINAL_VIEW preference.
 */
using System;
using UnityEngine;

[Serializable]
public class aviso_fin : MonoBehaviour
{
	public GameObject Go_TIME = null;
	
	public GameObject Go_ICONO = null;
	
	public Sprite[] SP_ICONOS_FINAL;
	
	public virtual void Start()
	{
		((TextMesh)Go_TIME.GetComponent(typeof(TextMesh))).text = string.Empty + varS.TX_TIMER;
		((SpriteRenderer)Go_ICONO.GetComponent(typeof(SpriteRenderer))).sprite = SP_ICONOS_FINAL[PlayerPrefs.GetInt("FINAL_VIEW")];
	}
}
