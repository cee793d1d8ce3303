/*
 * Settings screen: shows music and SFX on/off labels and acts on static request flags.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ajustes : MonoBehaviour
{
	public GameObject Go_Boton_sfx = null;
	
	public GameObject Go_Boton_music = null;
	
	public GameObject Go_TEXT_sfx = null;
	
	public GameObject Go_TEXT_music = null;
	
	[NonSerialized]
	public static GameObject Go_IDIOM_TEMP = null;
	
	public GameObject Go_IDIOM = null;
	
	[NonSerialized]
	public static bool sound;
	
	[NonSerialized]
	public static bool sfx;
	
	[NonSerialized]
	public static bool idiom;
	
	public virtual IEnumerator Start()
	{
		// Labels are first drawn 2 seconds after start.
		yield return new WaitForSeconds(2);
		this.changebutton();
	}
	
	public virtual void changebutton()
	{
		if (PlayerPrefs.GetInt("Sonido") == 1)
		{
			((TextMesh)Go_TEXT_music.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(24) + " [ON]";
		}
		else
		{
			((TextMesh)Go_TEXT_music.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(24) + " [OFF]";
		}
		if (PlayerPrefs.GetInt("SFX") == 1)
		{
			((TextMesh)Go_TEXT_sfx.GetComponent(typeof(TextMesh))).text = "SFX [ON]";
		}
		else
		{
			((TextMesh)Go_TEXT_sfx.GetComponent(typeof(TextMesh))).text = "SFX [OFF]";
		}
	}
	
	public virtual void Update()
	{
		// Each static flag is a one-shot request. Update flips the stored 0/1 preference, redraws
		// both labels and clears the flag, so one request toggles once.
		if (ajustes.sound)
		{
			if (PlayerPrefs.GetInt("Sonido") == 1)
			{
				PlayerPrefs.SetInt("Sonido", 0);
			}
			else
			{
				PlayerPrefs.SetInt("Sonido", 1);
			}
			this.changebutton();
			ajustes.sound = false;
		}
		if (ajustes.sfx)
		{
			if (PlayerPrefs.GetInt("SFX") == 1)
			{
				PlayerPrefs.SetInt("SFX", 0);
			}
			else
			{
				PlayerPrefs.SetInt("SFX", 1);
			}
			this.changebutton();
			ajustes.sfx = false;
		}
		if (ajustes.idiom)
		{
			// Each idiom request spawns a new Go_IDIOM copy at (7,0,0). The static field holds
			// only the most recent one.
			ajustes.Go_IDIOM_TEMP = ((GameObject)(UnityEngine.Object.Instantiate(Go_IDIOM, new Vector3(7, 0, 0), Quaternion.Euler(0f, 0f, 0f))));
			ajustes.idiom = false;
		}
	}
}
