/*
 * Lifts this object to y 0.9 while an ad banner is visible and puts it back at y 0 when the banner
 * goes away, but only while the menu is hidden.
 */
using UnityEngine;

[System.Serializable]
public class evento_boton_menu : MonoBehaviour {
	public bool banner1;
	public bool vueltamenu;
	public Mio_admob admob;
	public void Start()
	{
	}
	public void Update()
	{
		if (input_adapter.mostrar_menu) {
			if (!vueltamenu) {
				vueltamenu = true;
			}
		}		else {
			if (!Mio_admob.banner && vueltamenu) {
				vueltamenu = false;
			}
			if (Mio_admob.banner) {
				// banner1 records the position already applied, so the transform is written once
				// for each change.
				if (!banner1) {
					float altura = 0.9f;
					Vector3 posicion = transform.position;
					posicion.y = altura;
					transform.position = posicion;
					banner1 = true;
				}
			}			else {
				if (banner1) {
					int altura = 0;
					Vector3 posicion = transform.position;
					posicion.y = altura;
					transform.position = posicion;
					banner1 = false;
				}
			}
		}
	}
}
