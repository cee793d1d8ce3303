/*
 * Shows the seconds stored under the ACABA preference as hh:mm:ss in this object's TextMesh when
 * it starts.
 */
using System;
using UnityEngine;

[Serializable]
public class veracabar : MonoBehaviour
{
		public veracabar() {
	}

	public virtual void Start()
	{
		((TextMesh)GetComponent(typeof(TextMesh))).text = "" + segundero(PlayerPrefs.GetInt("ACABA"));
	}

	public virtual string segundero(int segundos)
	{
		TimeSpan _ts = TimeSpan.FromSeconds(segundos);
		// Days are dropped, so 90061 seconds shows as 01:01:01.
		return string.Format("{0:D2}:{1:D2}:{2:D2}", _ts.Hours, _ts.Minutes, _ts.Seconds);
	}

	public virtual void Update()
	{
	}
}
