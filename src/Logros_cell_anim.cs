/*
 * Grows an achievement cell from its grid size into a large view near the top of the screen, and
 * shrinks it back. entrar and salir each take eleven steps (paso 0 to 10), waiting 0.001 s before
 * each one. With the host's 1/30 s frames, that comes to one step per frame. entrar shows
 * GO_GRANDE only at the end, and salir hides it. Both set listo, and both use the Logros_cell
 * fields posicionreal, posicionreal_icono and scalado.
 */
using System.Collections;
using UnityEngine;

public partial class Logros_cell
{
	public virtual IEnumerator entrar()
	{
		float paso = 0;
		while (paso <= 10)
		{
			yield return new WaitForSeconds(0.001f);
			float escala = Mathf.Lerp(1.41f, 6.74f, paso / 10);
			transform.localScale = new Vector3(escala, escala, escala);
			transform.position = new Vector3(posicionreal.x, Mathf.Lerp(posicionreal.y, 2.99f, paso / 10), 0);
			float escala_fondo = Mathf.Lerp(0.644f, 1, paso / 10);
			GO_fondo.transform.localScale = new Vector3(escala_fondo, escala_fondo, escala_fondo);
			GO_icono.transform.localPosition = new Vector3(-0.07f, Mathf.Lerp(-0.07f, 0.144f, paso / 10), 0);
			float escala_icono = Mathf.Lerp(3 * scalado, 2.4f * scalado, paso / 10);
			GO_icono.transform.localScale = new Vector3(escala_icono, escala_icono, 1);
			paso++;
		}
		GO_GRANDE.gameObject.active = true;
		listo = true;
	}

	public virtual IEnumerator salir()
	{
		float paso = 0;
		while (paso <= 10)
		{
			yield return new WaitForSeconds(0.001f);
			float escala = Mathf.Lerp(6.74f, 1.41f, paso / 10);
			transform.localScale = new Vector3(escala, escala, escala);
			transform.position = new Vector3(posicionreal.x, Mathf.Lerp(2.99f, posicionreal.y, paso / 10), 0);
			float escala_fondo = Mathf.Lerp(1, 0.644f, paso / 10);
			GO_fondo.transform.localScale = new Vector3(escala_fondo, escala_fondo, escala_fondo);
			float escala_icono = Mathf.Lerp(2.4f * scalado, 3 * scalado, paso / 10);
			GO_icono.transform.localScale = new Vector3(escala_icono, escala_icono, 1);
			paso++;
		}
		GO_GRANDE.gameObject.active = false;
		// salir never moves the icon back step by step, since entrar's icon rise is not reversed.
		// It snaps the icon to its saved world position and its grid scale here instead.
		GO_icono.transform.position = posicionreal_icono;
		GO_icono.transform.localScale = new Vector3(3 * scalado, 3 * scalado, 1);
		listo = true;
	}
}
