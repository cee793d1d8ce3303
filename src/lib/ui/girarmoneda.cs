using UnityEngine;

[System.Serializable]
public class girarmoneda : MonoBehaviour {
	public float grados;
	public void Start()
	{
		// Integer Range excludes its max, so the starting yaw is 1 to 359.
		int angulo = UnityEngine.Random.Range(1, 360);
		Vector3 rotacion = transform.localEulerAngles;
		rotacion.y = angulo;
		transform.localEulerAngles = rotacion;
		// Integer division gives whole steps 5 to 9, e.g. 49/5 = 9.
		grados = (UnityEngine.Random.Range(25, 50) / 5);
	}
	public void Update()
	{
		// Turns grados degrees about Y every frame.
		transform.Rotate(0, grados, 0);
	}
}
