/*
 * Shows the saved player statistics as text lines and keeps a final-view popup in step with a
 * shared index. Start loads eight localized labels, fills the texts through cargar_STATS and picks
 * the final sprites from the saved FINAL_VIEW value. Update reacts to the static recargar and
 * id_final fields, which other code sets. UPDATE_STATS is static and only writes the "STATS_0"
 * keys that cargar_STATS later reads back.
 */
using UnityEngine;

[System.Serializable]
public class estadisticas : MonoBehaviour {
	public GameObject[] text;
	public GameObject[] Go_final;
	public GameObject PF_view_final;
	[System.NonSerialized]
	public static GameObject PF_view_final_TEMP;
	public Sprite[] SP_final;
	[System.NonSerialized]
	public static int id_final;
	public int id_final_OLD;
	/// <summary>
	/// Label slots 0 to 7 match text[0] to text[7] in cargar_STATS, so text needs at least as many
	/// entries as this holds.
	/// </summary>
	public UnityScript.Lang.Array estasdisticas = new UnityScript.Lang.Array();
	[System.NonSerialized]
	public static bool recargar;
	public void Start()
	{
		estasdisticas[0] = BD.GET_IDIOM(10);
		estasdisticas[1] = BD.GET_IDIOM(11);
		estasdisticas[2] = BD.GET_IDIOM(12);
		estasdisticas[3] = BD.GET_IDIOM(13);
		estasdisticas[4] = BD.GET_IDIOM(14);
		estasdisticas[5] = BD.GET_IDIOM(37);
		estasdisticas[6] = BD.GET_IDIOM(38);
		estasdisticas[7] = BD.GET_IDIOM(39);
		cargar_STATS();
		// A value of 0 to 3 gives the first 0 to 3 slots sprites 1 to 3 in order and leaves the
		// rest on sprite 0. For example, 2 gives slots 1, 2 and 0. Any other value leaves the
		// sprites as they were set in the scene.
		int vista = UnityEngine.PlayerPrefs.GetInt("FINAL_VIEW");
		if (vista == 0) {
			(Go_final[0].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
			(Go_final[1].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
			(Go_final[2].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
		}		else if (vista == 1) {
			(Go_final[0].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[1];
			(Go_final[1].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
			(Go_final[2].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
		}		else if (vista == 2) {
			(Go_final[0].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[1];
			(Go_final[1].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[2];
			(Go_final[2].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[0];
		}		else if (vista == 3) {
			(Go_final[0].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[1];
			(Go_final[1].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[2];
			(Go_final[2].GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = SP_final[3];
		}
	}
	public void Update()
	{
		// A reload request also resets id_final to 0, so the check below then removes any open
		// final view.
		if (recargar) {
			id_final = 0;
			cargar_STATS();
			recargar = false;
		}
		// Only a change since the last frame spawns or removes the view, so a steady id_final
		// costs nothing per frame.
		if (id_final_OLD != id_final) {
			if (id_final == 0) {
				UnityEngine.Object.Destroy(PF_view_final_TEMP.gameObject);
			}			else {
				if (PF_view_final_TEMP != null) UnityEngine.Object.Destroy(PF_view_final_TEMP.gameObject);
				// Any earlier instance is destroyed first, so at most one view is kept in the
				// static field.
				PF_view_final_TEMP = (GameObject)UnityEngine.Object.Instantiate(PF_view_final, new Vector3(7, 0, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
			}
			id_final_OLD = id_final;
		}
	}
	public void cargar_STATS()
	{
		// Slots below 4 are integer counters with group separators, for example 12345 as "12,345"
		// under an English culture. Slot 4 is a float shown through BD.Convertir_numero. Slots 5
		// and 6 are session time and total time. Slot 7 is the final count with a 10 percent bonus
		// each, for example 3 giving "3 BONUS 30%".
		for (int i = 0; i < estasdisticas.length; i++) {
			if (i < 4) {
				(text[i].GetComponent(typeof(TextMesh)) as TextMesh).text = estasdisticas[i] + " " + UnityEngine.PlayerPrefs.GetInt("STATS_0" + i).ToString("n0");
			}			else {
				if (i == 4) {
					(text[i].GetComponent(typeof(TextMesh)) as TextMesh).text = estasdisticas[i] + " " + BD.Convertir_numero(UnityEngine.PlayerPrefs.GetFloat("STATS_0" + i), 0);
				}
				if (i == 5) {
					(text[i].GetComponent(typeof(TextMesh)) as TextMesh).text = estasdisticas[i] + " " + segundero(UnityEngine.PlayerPrefs.GetInt("TIMER"));
				}
				if (i == 6) {
					(text[i].GetComponent(typeof(TextMesh)) as TextMesh).text = estasdisticas[i] + " " + segundero(UnityEngine.PlayerPrefs.GetInt("TIMER") + UnityEngine.PlayerPrefs.GetInt("TOTAL_TIMER"));
				}
				if (i == 7) {
					(text[i].GetComponent(typeof(TextMesh)) as TextMesh).text = estasdisticas[i] + " " + UnityEngine.PlayerPrefs.GetInt("FINAL") + " BONUS " + (UnityEngine.PlayerPrefs.GetInt("FINAL") * 10) + "%";
				}
			}
		}
	}
	public string segundero(int segundos)
	{
		// Hours, minutes and seconds are each padded to two digits, for example 3725 gives
		// "01:02:05". Whole days are not included in the output.
		System.TimeSpan t = System.TimeSpan.FromSeconds(segundos);
		return string.Format("{0:D2}:{1:D2}:{2:D2}", t.Hours, t.Minutes, t.Seconds);
	}
	/// <summary>
	/// Ids 0 and 1 also count toward achievement kinds 1 and 3. Ids below 4 are stored as ints and
	/// all others as floats, under the same keys that cargar_STATS reads. "ADD" adds to the stored
	/// value and "NEW" replaces it. Any other mode string changes nothing. For an int id, ADD
	/// truncates the sum, so 5 plus 2.7 stores 7.
	/// </summary>
	public static void UPDATE_STATS(int id, float valor, string Funcion)
	{
		UnityEngine.Debug.Log("UPDATE_STATS!" + id);
		if (id == 0) {
			UnityEngine.Debug.Log("Click!");
			evento_logros.logrado(1);
		}
		if (id == 1) {
			evento_logros.logrado(3);
		}
		if (id < 4) {
			if (Funcion == "ADD") {
				UnityEngine.PlayerPrefs.SetInt("STATS_0" + id, (int)(UnityEngine.PlayerPrefs.GetInt("STATS_0" + id) + valor));
			}			if (Funcion == "NEW") {
				UnityEngine.PlayerPrefs.SetInt("STATS_0" + id, (int)valor);
			}
		}		else {
			if (Funcion == "ADD") {
				UnityEngine.PlayerPrefs.SetFloat("STATS_0" + id, UnityEngine.PlayerPrefs.GetFloat("STATS_0" + id) + valor);
			}			if (Funcion == "NEW") {
				UnityEngine.PlayerPrefs.SetFloat("STATS_0" + id, valor);
			}
		}
	}
}
