using System;
using Boo.Lang.Runtime;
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
			((TextMesh)GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(valor, " "), BD.GET_IDIOM(69));
		}
		if (tipo == 1)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(BD.GET_IDIOM(16), " "), valor);
		}
		if (tipo == 2)
		{
			((TextMesh)GetComponent(typeof(TextMesh))).text = RuntimeServices.op_Addition(valor, " TICKET");
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
