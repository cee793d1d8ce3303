/*
 * On Start, splits BD text entry 68 at each ';' and writes the first four pieces into the four
 * GO_text labels. The entry must have at least four pieces and GO_text at least four objects.
 */
using System;
using UnityEngine;

[Serializable]
public class msg_reset : MonoBehaviour
{
	public GameObject[] GO_text;

	public virtual void Start()
	{
		string[] texto = BD.GET_IDIOM(68).Split(new char[]{";"[0]});
		((TextMesh)GO_text[0].GetComponent(typeof(TextMesh))).text = texto[0];
		((TextMesh)GO_text[1].GetComponent(typeof(TextMesh))).text = texto[1];
		((TextMesh)GO_text[2].GetComponent(typeof(TextMesh))).text = texto[2];
		((TextMesh)GO_text[3].GetComponent(typeof(TextMesh))).text = texto[3];
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
