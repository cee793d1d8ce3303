/*
 * Spawns a contest object at (4, 2, 0) after a random delay of 10 to 14 whole seconds, because the
 * integer Random.Range excludes its upper bound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class evento_sobre : MonoBehaviour {
	public GameObject Concurso;
	[System.NonSerialized]
	public static bool abrir_sobre = true;
	public bool sobre_in;
	public void Start()
	{
		abrir_sobre = true;
		Efecto_sobre.evento_activo = false;
	}
	public void Update()
	{
		if (abrir_sobre) {
			StartCoroutine_Auto(detonar_sobre());
		}
		if (sobre_in) {
			UnityEngine.Object.Instantiate(Concurso, new Vector3(4, 2, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
			sobre_in = false;
		}
	}
	public System.Collections.IEnumerator detonar_sobre()
	{
		// Clearing the flag first keeps Update from starting the coroutine again while it waits.
		// Another run starts only when the flag is set again.
		abrir_sobre = false;
		yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(10, 15));
		sobre_in = true;
	}
}
