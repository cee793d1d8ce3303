/*
 * Start caches three TextMesh components in static fields, then runs state. State clears the texts
 * once TWITTER is non-zero. When TWITTER equals 1, it makes five crearfavores_static calls at the
 * origin and then sets TWITTER to 2, so this grant happens only once.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[Serializable]
public class twitter : MonoBehaviour
{

	[NonSerialized]
	public static TextMesh txt;

	[NonSerialized]
	public static TextMesh txt2;

	[NonSerialized]
	public static TextMesh txt_aviso;

	public TextMesh GO_text;

	public TextMesh GO_text_aviso;

		public twitter() {
	}

	public virtual void Start()
	{
		txt_aviso = (TextMesh)GO_text_aviso.GetComponent(typeof(TextMesh));
		txt2 = (TextMesh)GO_text.GetComponent(typeof(TextMesh));
		txt = (TextMesh)GetComponent(typeof(TextMesh));
		StartCoroutine_Auto(state());
	}

	public static IEnumerator state()
	{
		if (PlayerPrefs.GetInt("TWITTER") != 0)
		{
			// The warning text is shared with valorar, so it is cleared only when VALORAR is also
			// non-zero.
			if (PlayerPrefs.GetInt("VALORAR") != 0)
				txt_aviso.text = string.Empty;
			txt2.text = string.Empty;
			txt.text = string.Empty;
		}
		if (PlayerPrefs.GetInt("TWITTER") == (int)1)
		{
			// The first call comes after 2.5 seconds and the rest follow 0.25 seconds apart, so
			// the last one lands 3.5 seconds in.
			yield return new WaitForSeconds(2.5f);
			input_adapter.crearfavores_static(new Vector3(0f, 0f, 0f  ));
			yield return new WaitForSeconds(0.25f);
			input_adapter.crearfavores_static(new Vector3(0f, 0f, 0f  ));
			yield return new WaitForSeconds(0.25f);
			input_adapter.crearfavores_static(new Vector3(0f, 0f, 0f  ));
			yield return new WaitForSeconds(0.25f);
			input_adapter.crearfavores_static(new Vector3(0f, 0f, 0f  ));
			yield return new WaitForSeconds(0.25f);
			input_adapter.crearfavores_static(new Vector3(0f, 0f, 0f  ));
			PlayerPrefs.SetInt("TWITTER", 2);
		}
	}
}
