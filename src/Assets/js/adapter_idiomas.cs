/*
 * Fills this object's TextMesh with the localized string chosen by id, once at start.
 */
using System;
using UnityEngine;

[Serializable]
public class adapter_idiomas : MonoBehaviour
{
	public int id = 0;
	
	public virtual void Start()
	{
		new WaitForSeconds(1);
		((TextMesh)this.GetComponent(typeof(TextMesh))).text = BD.GET_IDIOM(id);
	}
	
	public virtual void Update()
	{
		
	}
}
