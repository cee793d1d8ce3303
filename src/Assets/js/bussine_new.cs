/*
 * Switches between the normal and "new" icon by the ITEMS_0 plus id preference and
 * varS.NIVEL_PRIMARY.
 */
using System;
using UnityEngine;

[Serializable]
public class bussine_new : MonoBehaviour
{
	public bool nuevo = false;
	
	public Sprite ico = null;
	
	public Sprite ico_new = null;
	
	public int id = 0;
	
	public virtual void Start()
	{
		
	}
	
	public virtual void Update()
	{
		// Value 3 is never new. Value 1 is new from level id*4, and value 2 from id*4+36, so for
		// id 2 that is level 8 or 44. Other values keep the last state.
		if (PlayerPrefs.GetInt("ITEMS_0" + this.id) != 3)
		{
			if (PlayerPrefs.GetInt("ITEMS_0" + this.id) == 1)
			{
				if (varS.NIVEL_PRIMARY >= this.id * 4)
				{
					this.nuevo = true;
				}
				else
				{
					this.nuevo = false;
				}
			}
			if (PlayerPrefs.GetInt("ITEMS_0" + this.id) == 2)
			{
				if (varS.NIVEL_PRIMARY >= this.id * 4 + 36)
				{
					this.nuevo = true;
				}
				else
				{
					this.nuevo = false;
				}
			}
		}
		else
		{
			this.nuevo = false;
		}
		if (this.nuevo)
		{
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.ico_new;
		}
		else
		{
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = this.ico;
		}
	}
}
