/*
 * Slides a text banner in and out beside the camera, showing queued messages one at a time, and
 * every 4 seconds checks for one newly earned medal to queue. Add_msg_id appends to the static msg
 * list and bumps id_msg, while orden_msg counts messages already shown. Update starts Mostrar_msg
 * whenever orden_msg trails id_msg and nothing is showing. The coroutine sets the lerp ends and
 * resets count, which Update eases from 0 towards 1 to move the banner.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using System.Collections;

[Serializable]
public class Toast : MonoBehaviour
{
	[NonSerialized]
	public static int id_msg = 0;
	
	private static int orden_msg = 0;
	
	public float count = 0;
	
	private bool mostrando = false;
	
	public Camera mycamera;
	
	private float time_LAPSUS = 0;
	
	private float pos_ini = 8f;
	
	private float pos_fin = -8f;
	
	public GameObject GO_TEXT_msg = null;
	
	[NonSerialized]
	public static UnityScript.Lang.Array msg = new UnityScript.Lang.Array();
	
	[NonSerialized]
	public static UnityScript.Lang.Array mensajesdefinidos = new UnityScript.Lang.Array();
	
	[NonSerialized]
	public static GameObject GO_TEXT_msg_static = null;
	
	public virtual void Start()
	{
		Toast.GO_TEXT_msg_static = this.GO_TEXT_msg;
	}
	
	public virtual void lapsus()
	{
		Debug.Log("ID_cambio_id=" + escenario_medallas.cambio_id);
		this.time_LAPSUS += Time.deltaTime;
		// Time accumulates across frames, so the medal check runs about every 4 seconds, not every
		// frame.
		if (this.time_LAPSUS >= 4)
		{
			Debug.Log("Comprobar logros");
			// The break after the first match means each check unlocks at most one of medals 1 to
			// 20. Any others wait for later checks.
			for (int i = 1; i <= 20; i++)
			{
				if (PlayerPrefs.GetInt("MEDALLA_" + i) == 0 && BD.logros3(i, 2) == "TRUE")
				{
					Debug.Log("change! id=" + i + " /" + escenario_medallas.cambio_id);
					escenario_medallas.cambios = true;
					escenario_medallas.cambio_id = i;
					sound.sonido(24);
					Add_msg_id((string)RuntimeServices.Coerce(BD.logros2[i], typeof(string)));
					// Saving 1 keeps this medal out of later checks.
					PlayerPrefs.SetInt("MEDALLA_" + i, 1);
					break;
				}
			}
			this.time_LAPSUS = 0;
		}
	}
	
	public virtual void Update()
	{
		this.lapsus();
		if (this.count < 1)
		{
			// The result grows each frame: 0 becomes 0.108, then about 0.2246. Mathf.Lerp clamps
			// t, so any count past 1 holds the end position.
			this.count = (this.count + 0.1f) * 1.08f;
		}
		if (Toast.orden_msg < Toast.id_msg && !this.mostrando)
		{
			this.StartCoroutine_Auto(this.Mostrar_msg(Toast.orden_msg));
		}
		Vector3 position = this.transform.position;
		// X is relative to the camera. Before any message it settles at -8 from the camera.
		position.x = Mathf.Lerp(this.pos_ini, this.pos_fin, this.count) + this.mycamera.transform.position.x;
		this.transform.position = position;
	}
	
	public static void Add_msg_id(string msg_text)
	{
		Toast.id_msg++;
		// The index is the new count minus one, so messages are stored in order from 0.
		Toast.msg[id_msg - 1] = msg_text;
	}
	
	public virtual IEnumerator Mostrar_msg(int id)
	{
		// The mostrando flag stops Update from starting a second coroutine while this one runs.
		mostrando = true;
		((TextMesh)Toast.GO_TEXT_msg_static.GetComponent(typeof(TextMesh))).text = (string)RuntimeServices.Coerce(Toast.msg[id], typeof(string));
		this.pos_ini = 7f;
		this.pos_fin = 0;
		this.count = 0;
		yield return new WaitForSeconds(0.5f);
		this.pos_ini = 0;
		this.pos_fin = 0;
		this.count = 0;
		yield return new WaitForSeconds(2.5f);
		this.pos_ini = 0;
		this.pos_fin = -7f;
		this.count = 0;
		yield return new WaitForSeconds(.5f);
		// The next message is dequeued only after the full 3.5 s cycle.
		Toast.orden_msg = Toast.orden_msg + 1;
		this.mostrando = false;
	}
}
