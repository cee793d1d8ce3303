/*
 * While varS.WINNER equals 2, keeps sirena_a[0] playing and emits one particle at a time,
 * alternating between the red and blue systems. Each tick is spaced 0.2 + reduc/2 seconds apart.
 * reduc comes from input_adapter.contador_final divided by 1000, and it sets the emitters' x
 * positions and the volume. Once reduc drops below zero, the audio stops and no more particles are
 * emitted.
 */
using System;
using UnityEngine;

[Serializable]
public class sirenafinal : MonoBehaviour
{
	public GameObject GO_AZUL;
	public GameObject GO_ROJO;
	public float timer;
	public ParticleSystem rojo;
	public ParticleSystem azul;
	public int count;
	public float reduc;
	public AudioClip[] sirena_a;

	public sirenafinal()
	{
		reduc = 1;
	}

	public virtual void Start()
	{
		rojo = (ParticleSystem)GO_ROJO.GetComponent(typeof(ParticleSystem));
		azul = (ParticleSystem)GO_AZUL.GetComponent(typeof(ParticleSystem));
	}

	public virtual void Update()
	{
		if (varS.WINNER == 2)
		{
			if (!audio.isPlaying)
			{
				audio.clip = sirena_a[0];
				audio.Play();
			}
			sirena();
		}
	}

	public virtual void sirena()
	{
		timer += Time.deltaTime;
		if (!(reduc < 0))
		{
			if (!(timer < 0.2f + reduc / 2))
			{
				// Example: reduc 0.5 puts red at x -5 and blue at x 5, sets volume to 0.75 and
				// makes the next interval 0.45 s. Lerp clamps reduc to the range 0 to 1 for the
				// positions.
				reduc = input_adapter.contador_final / 1000;
				float num = Mathf.Lerp(-2, -8, reduc);
				GO_ROJO.transform.position = new Vector3(num, GO_ROJO.transform.position.y, GO_ROJO.transform.position.z);
				num = Mathf.Lerp(2, 8, reduc);
				GO_AZUL.transform.position = new Vector3(num, GO_AZUL.transform.position.y, GO_AZUL.transform.position.z);
				audio.volume = 1 - reduc / 2;
				count++;
				if (count % 2 == 0)
				{
					rojo.Emit(1);
				}
				else
				{
					azul.Emit(1);
				}
				timer = 0;
			}
		}
		else
		{
			audio.Stop();
		}
	}

	public virtual void Main()
	{
	}
}
