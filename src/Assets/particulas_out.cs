/*
 * Plays a timed deduction animation. The static Emitir stores pasivo, resets count and raises
 * emitir_out. Update on the scene instance then runs for 100 frames, emitting one particle and
 * showing a growing "-amount" label each frame. Start copies this object's particle system,
 * GameObject and coin object into statics so that static code can reach them. When the run ends,
 * apagar hides the label one second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class particulas_out : MonoBehaviour
{
	[NonSerialized]
	public static ParticleSystem monedicas;
	[NonSerialized]
	public static GameObject gameObject2;
	public GameObject moneda;
	public GameObject texto_resta;
	[NonSerialized]
	public static GameObject moneda_static;
	[NonSerialized]
	public static GameObject newmoneda;
	[NonSerialized]
	public static efecto_moneda efecto;
	[NonSerialized]
	public static float count;
	[NonSerialized]
	public static float count2;
	[NonSerialized]
	public static int emitirendo;
	[NonSerialized]
	public static float pasivo;
	[NonSerialized]
	public static float restado;
	public string texto;
	public float scale;
	[NonSerialized]
	public static bool emitir_out;

	static particulas_out()
	{
	}

	public virtual void Start()
	{
		moneda_static = moneda;
		monedicas = particleSystem;
		gameObject2 = gameObject;
	}

	public virtual void Update()
	{
		if (emitir_out)
		{
			Color color = ((TextMesh)texto_resta.GetComponent(typeof(TextMesh))).renderer.material.color;
			color.a = 1;
			((TextMesh)texto_resta.GetComponent(typeof(TextMesh))).renderer.material.color = color;
			count += 1;
			if (!(count > 100))
			{
				Debug.Log("COUN" + count % 10);
				// Fires at counts 10, 20 and so on up to 100: ten calls of pasivo/10 each, which
				// sums to pasivo. For example, pasivo 500 gives ten deductions of 50.
				if (count % 10 == 0)
				{
					Debug.Log("RESTAR" + pasivo / 10);
					input_adapter.marcador_restar(pasivo / 10);
				}
				// The label shows the fraction count/100 of pasivo, so pasivo 1000 at count 50
				// reads 500. The scale grows from 0.025 to 0.02625 at count 100.
				texto = BD.Convertir_numero(Mathf.Lerp(0, pasivo, count / 100), 0);
				scale = 0.025f + count / 80000;
				texto_resta.transform.localScale = new Vector3(scale, scale, scale);
				((TextMesh)texto_resta.GetComponent(typeof(TextMesh))).text = "-" + texto;
				monedicas.Emit(1);
			}
			else
			{
				// Reached on the 101st frame. Clearing emitir_out stops the loop until Emitir is
				// called again.
				restado = 0;
				count2 = 1;
				emitir_out = false;
				StartCoroutine_Auto(apagar());
			}
		}
	}

	public virtual IEnumerator apagar()
	{
		yield return new WaitForSeconds(1);
		Color color = ((TextMesh)texto_resta.GetComponent(typeof(TextMesh))).renderer.material.color;
		color.a = 0;
		((TextMesh)texto_resta.GetComponent(typeof(TextMesh))).renderer.material.color = color;
		texto_resta.transform.localScale = new Vector3(0.025f, 0.025f, 0.025f);
	}

	public static void Emitir(int i, float pasivo2)
	{
		sound.sonido(18);
		emitirendo = i * 2;
		pasivo = pasivo2;
		count = 0;
		Debug.Log("Encender");
		emitir_out = true;
	}

	public static void subirmarcado(float valor, int nivel)
	{
	}

	public virtual void Main()
	{
	}
}
