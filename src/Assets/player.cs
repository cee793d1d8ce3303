using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class player : MonoBehaviour
{
	public Animator animator;
	[NonSerialized]
	public static int mistate;
	public bool sonado;

	static player()
	{
	}

	public virtual void Start()
	{
		varS.STATE = 0;
	}

	public virtual void Update()
	{
		if (varS.WINNER == 0)
		{
			// Started every frame while WINNER is 0; sonado makes later starts end at once until
			// the wait finishes.
			StartCoroutine_Auto(sonidofirmar());
			if (mistate != varS.STATE)
			{
				animator.SetInteger("state", varS.STATE);
				mistate = varS.STATE;
			}
		}
		// WINNER 1 or 2 overwrites STATE and sets the animator every frame, with no change check.
		if (varS.WINNER == 1)
		{
			varS.STATE = 0;
			mistate = 0;
			animator.SetInteger("state", varS.STATE);
		}
		if (varS.WINNER == 2)
		{
			varS.STATE = 2;
			mistate = 2;
			animator.SetInteger("state", varS.STATE);
		}
	}

	public virtual IEnumerator sonidofirmar()
	{
		if (varS.STATE == 1 && !sonado)
		{
			sonado = true;
			// Integer Range excludes the maximum, giving 8, 9 or 10.
			sound.sonido(UnityEngine.Random.Range(8, 11));
			yield return new WaitForSeconds(1.3f);
			sonado = false;
		}
		if (varS.STATE == 2 && !sonado)
		{
			sonado = true;
			sound.sonido(UnityEngine.Random.Range(8, 11));
			yield return new WaitForSeconds(0.5f);
			sonado = false;
		}
	}

	public virtual void Main()
	{
	}
}
