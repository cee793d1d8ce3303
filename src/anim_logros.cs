/*
 * Drives one medal sprite. Start sizes it by tipo, and setting a_play runs a one-off pop-in
 * through animar. For tipo 6 to 8, Update also cycles idle frames from the "graficos" collection
 * every 0.15 seconds. The mover flag decides whether Update or animar controls localScale.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[Serializable]
public class anim_logros : MonoBehaviour
{

	public int tipo;

	public Animator animator;

	private float time_LAPSUS;

	private int count;

	private int frame;

	public bool a_play;

	public AnimationClip clips;

	private bool mover;

	public SpriteCollection sprites;

	public float scalado;

		public anim_logros() {
		this.mover = true;
	}

	public virtual void Start()
	{
		this.sprites = new SpriteCollection("graficos");
		animator.enabled = false;
		int tipoActual = tipo;
		// Any tipo outside 1 to 10 leaves scalado at its current value.
		if (1 == tipoActual) { this.scalado = 1.5f; }
		else if (2 == tipoActual) { this.scalado = 1.5f; }
		else if (3 == tipoActual) { this.scalado = 1.5f; }
		else if (4 == tipoActual) { this.scalado = 2.2f; }
		else if (5 == tipoActual) { this.scalado = 3f; }
		else if (6 == tipoActual) { this.scalado = 3f; }
		else if (7 == tipoActual) { this.scalado = 2.5f; }
		else if (8 == tipoActual) { this.scalado = 4f; }
		else if (9 == tipoActual) { this.scalado = 3f; }
		else if (10 == tipoActual) { this.scalado = 4f; }
		transform.localScale = new Vector3(scalado, scalado, 1f);
	}

	public virtual void Update()
	{
		if (a_play)
		{
			// Update rewrites localScale on every tick while mover is set, so mover must be
			// cleared here or Update would override the shrink in animar.
			mover = false;
			StartCoroutine_Auto(animar());
			a_play = false;
		}
		if (mover && GetComponent<SpriteRenderer>().sprite != null)
		{
			transform.localScale = new Vector3(scalado, scalado, 1f);
			time_LAPSUS += Time.deltaTime;
			if (time_LAPSUS >= 0.15f)
			{
				count++;
				int tipoActual = tipo;
				// PingPong(count, 2) runs 0,1,2,1,0, so frames go 1,2,3,2,1. Tipo 7 bounces the
				// same way over frames 1 to 7, while tipo 8 loops 1 to 7 forward.
				if (6 == tipoActual) { GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("g_0" + (Mathf.PingPong(count, 2) + 1)); }
				else if (7 == tipoActual) { GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("b_0" + (Mathf.PingPong(count, 6) + 1)); }
				else if (8 == tipoActual)
				{
					this.frame = (count % 7);
					GetComponent<SpriteRenderer>().sprite = sprites.GetSprite("t_0" + (frame + 1));
				}
				time_LAPSUS = 0f;
			}
		}
	}

		public virtual IEnumerator animar()
	{
		animator.enabled = true;
		animator.SetBool("animar", true);
		animation.Play();
		yield return new WaitForSeconds(animation.clip.length);
		animator.SetBool("animar", false);
		animator.enabled = false;
		float paso = 1f;
		// Ten steps 0.04 seconds apart shrink the sprite from scale 5 to scalado. Since paso/10
		// runs from 0.1 to 1.0, the last step lands exactly on scalado.
		while (paso <= 10)
		{
			transform.localScale = Vector3.Lerp(new Vector3(5f, 5f, 1f), new Vector3(scalado, scalado, 1f), paso / 10);
			yield return new WaitForSeconds(0.04f);
			paso += 1;
		}
		// Only tipo above 5 resumes the idle frame cycle.
		if (tipo > 5)
		{
			mover = true;
		}
	}
}
