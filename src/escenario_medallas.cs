/*
 * Shows earned medals. Start places every medal whose MEDALLA_n pref is 1 at full size. Update
 * watches the static cambios flag, set elsewhere together with cambio_id, and adds that one medal
 * with the anim_logros pop-in. Both paths store the medal count in MEDALLAS.
 */
using System;
using UnityEngine;

[Serializable]
public class escenario_medallas : MonoBehaviour
{

	public SpriteCollection sprites;

	public GameObject[] Go_medallas;

	[NonSerialized]
	public static bool cambios;

	[NonSerialized]
	public static int cambio_id;

	public int count_medallas;

	public AnimationClip animazione;

	public anim_logros anim_logros;

		public escenario_medallas() {
	}

	public virtual void Start()
	{
		sprites = new SpriteCollection("logros");
		ponermedallas();
	}

	public virtual void Update()
	{
		if (cambios)
		{
			cambios = false;
			ponermedalla(cambio_id);
		}
	}

	public virtual void ponermedalla(int id)
	{
		if (PlayerPrefs.GetInt("MEDALLA_" + cambio_id) == 1)
		{
			count_medallas++;
			crearmedalla(cambio_id);
		}
		PlayerPrefs.SetInt("MEDALLAS", count_medallas);
	}

	public virtual void ponermedallas()
	{
		count_medallas = 0;
		// Ids 1 to 20 map to slots 0 to 9, so Go_medallas needs at least ten entries.
		for (int n = 1; n <= 20; n++)
			if (PlayerPrefs.GetInt("MEDALLA_" + n) == 1)
			{
				count_medallas++;
				crearmedallas(n);
			}
		PlayerPrefs.SetInt("MEDALLAS", count_medallas);
	}

	public virtual void crearmedallas(int i)
	{
		Go_medallas[tipo(i)].transform.localScale = new Vector3(1.5f, 1.5f, 1f);
		((SpriteRenderer)Go_medallas[tipo(i)].GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("medalla_" + i);
	}

	public virtual void crearmedalla(int i)
	{
		// Scale 0 hides the medal until a_play makes anim_logros start its pop-in on its next
		// Update.
		Go_medallas[tipo(i)].transform.localScale = new Vector3(0f, 0f, 1f);
		((SpriteRenderer)Go_medallas[tipo(i)].GetComponent(typeof(SpriteRenderer))).sprite = sprites.GetSprite("medalla_" + i);
		this.anim_logros = (anim_logros)Go_medallas[tipo(i)].GetComponent("anim_logros");
		this.anim_logros.a_play = true;
	}

	public virtual int tipo(int i)
	{
		// Ids map in groups of three: 1–3 → 0, 4–6 → 1, and so on up to 13–15 → 4. From 16 up the
		// slot is i − 11, so 17 → 6.
		return i > 3 ? i > 6 ? i > 9 ? i > 12 ? i > 15 ? i - 11 : 4 : 3 : 2 : 1 : 0;
	}
}
