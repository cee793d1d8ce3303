/*
 * Talks to a ranking server with form POSTs. Start calls newuser for a server id when ID_BD is 0,
 * and otherwise uploads stats through guardarranking. Each request yields until the WWW finishes,
 * then prints the error if there is one or keeps the reply in the static formText. The static
 * coroutines read the static URL, so Start must have run first, and they need a MonoBehaviour to
 * start them.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class top_php : MonoBehaviour
{

	[NonSerialized]
	public static object URL;

	[NonSerialized]
	public static object formText;

	
	public top_php() {

	}

	public virtual void Start()
	{
		URL = "http://ranking.example/";
		if (RuntimeServices.EqualityOperator(PlayerPrefs.GetInt("ID_BD"), null) || PlayerPrefs.GetInt("ID_BD") == 0)
			StartCoroutine_Auto(this.newuser());
		else
			StartCoroutine_Auto(guardarranking());
	}

	public virtual IEnumerator newuser()
	{
		WWWForm _form = new WWWForm();
		_form.AddField("nada", "0");
		WWW _w = new WWW(URL + "newuser.php", _form);
		yield return _w;
		if (_w.error != null)
            print(_w.error);
        else
		{
			print("Test ok");
			formText = _w.text;
			Debug.Log(UnityBuiltins.parseInt(formText.ToString()));
			// The reply text is parsed as an integer and stored as ID_BD, so later launches skip
			// registration and go straight to uploading stats.
			PlayerPrefs.SetInt("ID_BD", UnityBuiltins.parseInt(formText.ToString()));
			_w.Dispose();
		}
	}

		public static IEnumerator guardarranking()
	{
		WWWForm _form = new WWWForm();
		_form.AddField("id", PlayerPrefs.GetInt("ID_BD"));
		_form.AddField("idioma", PlayerPrefs.GetInt("GEO"));
		_form.AddField("score", "+" + PlayerPrefs.GetFloat("SCORE"));
		_form.AddField("boli", PlayerPrefs.GetInt("NIVEL_PRIMARY"));
		_form.AddField("clic", PlayerPrefs.GetInt("STATS_00"));
		_form.AddField("enjuego", PlayerPrefs.GetInt("TIMER"));
		// Time played is TOTAL_TIMER plus the current TIMER, so 300 and 45 send 345.
		_form.AddField("timejugado", PlayerPrefs.GetInt("TOTAL_TIMER") + PlayerPrefs.GetInt("TIMER"));
		_form.AddField("gemas", PlayerPrefs.GetInt("ENCHUFE"));
		// Three item counts are joined with hyphens, so 1, 0 and 3 send "1-0-3".
		_form.AddField("especial", PlayerPrefs.GetInt("ITEMS_11") + "-" + PlayerPrefs.GetInt("ITEMS_12") + "-" + PlayerPrefs.GetInt("ITEMS_13"));
		WWW _w = new WWW(URL + "log.php", _form);
		yield return _w;
		if (_w.error != null)
			print(_w.error);
		else
		{
			print("Test ok");
			formText = _w.text;
			_w.Dispose();
		}
	}

		public static IEnumerator guardartop()
	{
		WWWForm _form = new WWWForm();
		_form.AddField("id", PlayerPrefs.GetInt("ID_BD"));
		_form.AddField("idioma", PlayerPrefs.GetInt("GEO"));
		_form.AddField("enjuego", PlayerPrefs.GetInt("TIMER"));
		_form.AddField("final", PlayerPrefs.GetInt("FINAL_VIEW"));
		WWW _w = new WWW(URL + "top.php", _form);
		yield return _w;
		if (_w.error != null)
			print(_w.error);
		else
		{
			print("Test ok");
			formText = _w.text;
			_w.Dispose();
		}
	}

		public virtual IEnumerator posicion()
	{
		WWWForm _form = new WWWForm();
		_form.AddField("time", "23424");
		WWW _w = new WWW(URL + "posicion.php", _form);
		yield return _w;
		if (_w.error != null)
			print(_w.error);
		else
		{
			print("Test ok");
			formText = _w.text;
			Debug.Log(formText);
			_w.Dispose();
		}
	}
}
