/*
 * Drives background music from the static STATE_SOUND and plays one-shot effects through the
 * static sonido. Start fills the per-effect volumes and waits 2 seconds before Update begins
 * acting. When the state changes, Update stops the current clip and picks a new one: state 1
 * rotates musica[0..2], state 2 plays musica[3] and state 3 plays musica[4]. A PlayerPrefs
 * "Sonido" value of 0 keeps the music stopped.
 */
using System;
using System.Collections;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class sound : MonoBehaviour
{
	private bool run;
	private int count;
	[NonSerialized]
	public static bool stopa;
	public AudioClip[] musica;
	public AudioClip[] sfx;
	[NonSerialized]
	public static AudioClip[] sfx_static;
	[NonSerialized]
	public static int STATE_SOUND;
	public int STATE_SOUND_old;
	[NonSerialized]
	public static float vol;
	public float entiempo;
	[NonSerialized]
	public static UnityScript.Lang.Array sfx_volumen;

	static sound()
	{
		vol = 5;
		sfx_volumen = new UnityScript.Lang.Array();
	}

	public virtual IEnumerator Start()
	{
		STATE_SOUND = 1;
		STATE_SOUND_old = 1;
		sfx_static = sfx;
		// Each volume index matches an sfx clip index, and sonido reads both with the same id.
		sfx_volumen[0] = 0.2f;
		sfx_volumen[1] = 1;
		sfx_volumen[2] = 1;
		sfx_volumen[3] = 1;
		sfx_volumen[4] = 1;
		sfx_volumen[5] = 1;
		sfx_volumen[6] = 1;
		sfx_volumen[7] = 1;
		sfx_volumen[8] = 0.5f;
		sfx_volumen[9] = 0.5f;
		sfx_volumen[10] = 0.5f;
		sfx_volumen[11] = 1;
		sfx_volumen[12] = 1;
		sfx_volumen[13] = 1;
		sfx_volumen[14] = 1;
		sfx_volumen[15] = 1;
		sfx_volumen[16] = 1;
		sfx_volumen[17] = 1;
		sfx_volumen[18] = 1;
		sfx_volumen[19] = 0.5f;
		sfx_volumen[20] = 1;
		sfx_volumen[21] = 1;
		sfx_volumen[22] = 0.3f;
		sfx_volumen[23] = 0.3f;
		sfx_volumen[24] = 1;
		yield return new WaitForSeconds(2);
		run = true;
	}

	public virtual void Update()
	{
		if (run)
		{
			Debug.Log("STATE_SOUND" + STATE_SOUND);
			if (STATE_SOUND_old != STATE_SOUND)
			{
				STATE_SOUND_old = STATE_SOUND;
				// Records the playback position of the clip playing before the switch, so that a
				// later return to state 1 resumes at that time.
				if (STATE_SOUND == 3)
				{
					entiempo = audio.time;
				}
				audio.Stop();
			}
			if (PlayerPrefs.GetInt("Sonido") == 0)
			{
				audio.Stop();
			}
			else if (!audio.isPlaying)
			{
				int num = STATE_SOUND;
				if (num == 1)
				{
					// Predicts the track index before count changes, so the volume matches the
					// clip about to play. Example: count 0 with no resume gives (0+1)%3 == 1, so
					// the volume is 0.3, and count then becomes 1 and musica[1] plays.
					if ((entiempo != 0 ? count : count + 1) % 3 == 1)
					{
						audio.volume = 0.3f;
					}
					else
					{
						audio.volume = 0.6f;
					}
					if (entiempo != 0)
					{
						audio.clip = musica[count % 3];
						audio.time = entiempo;
						audio.Play();
						entiempo = 0;
					}
					else
					{
						count++;
						audio.clip = musica[count % 3];
						audio.Play();
					}
				}
				else if (num == 2)
				{
					audio.time = 0;
					audio.volume = 0.6f;
					audio.clip = musica[3];
					audio.Play();
				}
				else if (num == 3)
				{
					audio.time = 0;
					audio.volume = 0.6f;
					audio.clip = musica[4];
					audio.Play();
				}
			}
		}
	}

	/// <summary>
	/// Needs Start to have run so that sfx_static is set. id must be a boxed int and is used for
	/// both the clip and its volume. Effects play at (0,0,-10) only when the "SFX" pref is 1.
	/// </summary>
	public static void sonido(object id)
	{
		if (PlayerPrefs.GetInt("SFX") == 1)
		{
			AudioSource.PlayClipAtPoint(sfx_static[RuntimeServices.UnboxInt32(id)], new Vector3(0, 0, -10), RuntimeServices.UnboxSingle(sfx_volumen[RuntimeServices.UnboxInt32(id)]));
		}
	}

	public virtual void Main()
	{
	}
}
