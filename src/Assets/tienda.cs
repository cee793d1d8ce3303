/*
 * On Start, sets this object's TextMesh from valor according to tipo: 0 appends text 69, 1
 * prefixes text 16, and 2 appends " TICKET". Any other tipo leaves the text as it is.
 */
using System;
using UnityEngine;

[Serializable]
public class tienda : MonoBehaviour
{
	public int tipo;
	public string valor;

	public virtual void Start()
	{
		if (tipo == 0)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = valor + " " + BD.GET_IDIOM(69);
		}
		if (tipo == 1)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(16) + " " + valor;
		}
		if (tipo == 2)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = valor + " TICKET";
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
