/*
 * Shows a language picker on first run and otherwise goes straight to the main scene. Start spawns
 * the picker only when no "GEO" preference is saved; if one is saved, it sets cargarjuego instead.
 * Update turns that flag into one run of cerrar, which removes the picker if it exists and then
 * loads "Escena". Clicking a flag collider saves the chosen language and sets the same flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Loading : MonoBehaviour 
{
	public bool cargarjuego;
	public GameObject GO_IDIOMA;
	public GameObject GO_IDIOMA_TEMP;
	
	private	Ray ray;
	private RaycastHit rayHitInfo;
	private string queHeTocado;
	
	public Loading()
	{
	}
	public void Start () 
	{
		if(!PlayerPrefs.HasKey("GEO")) GO_IDIOMA_TEMP=(GameObject)Instantiate(GO_IDIOMA,new Vector3(7,0,0),
		Quaternion.Euler(0, 0, 0)); 
		else cargarjuego=true;
	}
	public virtual IEnumerator cerrar ()
	{
		if(GO_IDIOMA_TEMP!=null) 
		{
			Destroy(GO_IDIOMA_TEMP.gameObject);
			yield return new WaitForSeconds(0.2f);
		}
		Application.LoadLevel("Escena");
	}
	public void Update () 
	{
		// Clearing the flag first means the coroutine starts only once.
		if(cargarjuego) { cargarjuego=false; StartCoroutine_Auto(cerrar()); }
		if(Input.GetMouseButtonDown(0)) 
		{
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast(ray, out rayHitInfo)) 
			{
				queHeTocado = ""+rayHitInfo.collider.gameObject.name;
				switch(queHeTocado)
				{
				case "BANDERA_ES":
					// The value stored here (0 or 1) is what Start checks for on later launches.
					PlayerPrefs.SetInt("GEO", 0);
					cargarjuego=true;
					break;
				case "BANDERA_EN":
					PlayerPrefs.SetInt("GEO", 1);
					cargarjuego=true;
					break;
				}
			}
		}
	}
	public void Main (){}
}
