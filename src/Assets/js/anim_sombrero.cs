/*
 * Shows the hat chosen in the ITEMS_13 preference and swaps its animation frame by the id flags.
 * Sprites are named "sombrero_NN_0F", for example hat 3 frame 2 is "sombrero_03_02". Hat 2 hides
 * the hair sprite, and hat 0 shows no sprite.
 */
using System;
using UnityEngine;

[Serializable]
public class anim_sombrero : MonoBehaviour
{
	public bool id1 = false;
	
	public bool id2 = false;
	
	public bool id3 = false;
	
	public GameObject pelo = null;
	
	public int id1_N = 0;
	
	public int id1_B = 0;
	
	public int sombrero = 0;
	
	private int idold = 0;
	
	private SpriteCollection sprites = null;
	
	public virtual void Start()
	{
		this.sprites = new SpriteCollection("graficos");
	}
	
	public virtual void Update()
	{
		if (this.sombrero != PlayerPrefs.GetInt("ITEMS_13"))
		{
			if (PlayerPrefs.GetInt("ITEMS_13") == 2)
			{
				// Hat 2 makes the hair fully transparent, and leaving hat 2 restores alpha 1.
				Color color = ((SpriteRenderer)pelo.gameObject.GetComponent(typeof(SpriteRenderer))).color;
				color.a = 0;
				((SpriteRenderer)pelo.gameObject.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			if (this.sombrero == 2)
			{
				Color color = ((SpriteRenderer)pelo.gameObject.GetComponent(typeof(SpriteRenderer))).color;
				color.a = 1;
				((SpriteRenderer)pelo.gameObject.GetComponent(typeof(SpriteRenderer))).color = color;
			}
			this.sombrero = PlayerPrefs.GetInt("ITEMS_13");
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("sombrero_" + this.sombrero.ToString("D2") + "_01");
			// Resetting id1_B makes the frame check below redraw with the new hat. If id1_N is
			// still 0, it equals id1_B, so the "_01" frame set here stays.
			this.id1_B = 0;
		}
		if (this.sombrero == 0)
		{
			((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = null;
		}
		else
		{
			// The flags are checked in order, so id3 wins over id2 and id2 over id1. With no flag
			// set, id1_N keeps its last value.
			if (this.id1)
			{
				this.id1_N = 1;
			}
			if (this.id2)
			{
				this.id1_N = 2;
			}
			if (this.id3)
			{
				this.id1_N = 3;
			}
			// The sprite is looked up again only when the frame changes.
			if (this.id1_N != this.id1_B)
			{
				((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("sombrero_" + this.sombrero.ToString("D2") + "_0" + this.id1_N);
				this.id1_B = this.id1_N;
			}
		}
	}
}
