/*
 * Picks the item icon by range: below 37 it uses "02_0" plus item/4, and 38 to 72 use "03_0" plus
 * (item-36)/4.
 */
using System;
using UnityEngine;

[Serializable]
public class aviso_item : MonoBehaviour
{
	public int item = 0;
	
	public GameObject icono = null;
	
	private SpriteCollection sprites = null;
	
	public virtual void Start()
	{
		this.sprites = new SpriteCollection("objetos");
		if (this.item < 37)
		{
			// Integer division maps four items to one icon, for example item 13 becomes "02_03".
			Debug.Log("02_0" + this.item / 4);
			((SpriteRenderer)this.icono.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("02_0" + this.item / 4);
			if (this.item / 4 == 4)
			{
				this.icono.transform.localScale = new Vector3(0.5f, 0.5f, 1);
			}
		}
		if (this.item > 37 && this.item < 73)
		{
			// For example item 50 gives 14/4 = 3, so "03_03". Items 52 to 55 get the 0.4 scale.
			Debug.Log("03_0" + ((this.item - 36) / 4));
			((SpriteRenderer)this.icono.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("03_0" + ((this.item - 36) / 4));
			if ((this.item - 36) / 4 == 4)
			{
				this.icono.transform.localScale = new Vector3(0.4f, 0.4f, 1);
			}
		}
	}
	
	public virtual void Update()
	{
		
	}
}
