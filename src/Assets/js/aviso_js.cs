/*
 * Copies the number string into the child TextMesh at start.
 */
using System;
using UnityEngine;

[Serializable]
public class aviso_js : MonoBehaviour
{
	public GameObject GO_Texto = null;
	
	public string number = null;
	
	public virtual void Start()
	{
		((TextMesh)GO_Texto.GetComponent(typeof(TextMesh))).text = this.number;
	}
	
	public virtual void Update()
	{
		
	}
}
