/*
 * Clones the Cell template twenty times at startup into a four-column, five-row grid, giving each
 * clone's Logros_cell the id 1 to 20.
 */
using System;
using UnityEngine;

[Serializable]
public class constructor_logros : MonoBehaviour
{

	public GameObject Cell;

	public GameObject Parent;

	private GameObject Cell_new;

	public Logros_cell js_logro;

	
		public constructor_logros() {
	}

	public virtual void Start()
	{
		int fila = 3;
		int columna = default(int);
		for (float n = 1; n <= 20; n += 1)
		{
			// Cells 1, 5, 9, 13 and 17 start a new row one step lower, so fila runs from 2 down to
			// -2.
			if (n % 4 == 1)
			{
				columna = 0;
				fila--;
			}
			Cell_new = (GameObject)Instantiate(Cell, new Vector3(11.55f + columna * 1.3f, fila * 1.4f, -4.5f), Quaternion.Euler(0f, 0f, 0f));
			Cell_new.transform.parent = Parent.transform.parent;
			Cell_new.name = "LOGROS";
			js_logro = (Logros_cell)Cell_new.GetComponent("Logros_cell");
			js_logro.id = (int)n;
			columna++;
		}
    }
	
	public virtual void Update()
	{
	}
}
