/*
 * Spawns 20 INVEST cells in a 4 by 5 grid beside Parent and gives each an id from 1 to 20.
 */
using System;
using UnityEngine;

[Serializable]
public class constructor : MonoBehaviour
{
	public GameObject Cell = null;
	
	public GameObject Parent = null;
	
	private GameObject Cell_new = null;
	
	public Mejoras_invest js_invest = null;
	
	public virtual void Start()
	{
		int alineaV = 3;
		int alineaH = default(int);
		for (float Z = 1; Z <= 20; Z += 1)
		{
			// Z at 1, 5, 9, 13 and 17 starts a row. The column resets and y drops 1.2, giving rows
			// at 2.4 down to -2.4 and x from 11.55 to 15.45.
			if (Z % 4 == 1)
			{
				alineaH = 0;
				alineaV--;
			}
			this.Cell_new = ((GameObject)(UnityEngine.Object.Instantiate(Cell, new Vector3(11.55f + alineaH * 1.3f, alineaV * 1.2f, -4.5f), Quaternion.Euler(0f, 0f, 0f))));
			// Cells become siblings of Parent under its parent.
			this.Cell_new.transform.parent = this.Parent.transform.parent;
			this.Cell_new.name = "INVEST";
			this.js_invest = ((Mejoras_invest)this.Cell_new.GetComponent("Mejoras_invest"));
			this.js_invest.id = ((int)Z);
			alineaH++;
		}
	}
	
	public virtual void Update()
	{
		
	}
}
