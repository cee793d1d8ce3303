/// <summary>
/// Spawns the enchufes prefab at x 3.75 over and over. A coroutine clears the static abrir_enchufes
/// flag, waits 25 to 49 seconds and raises enchufes_in. Update then creates one instance and raises
/// abrir_enchufes again for the next wait.
/// </summary>
[System.Serializable] public class Evento_enchufes : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject enchufes;
    [System.NonSerialized] public static bool abrir_enchufes = true;
    public bool enchufes_in;
    public float ran;
    public float fondo;
    public Evento_enchufes() {
    }
    public virtual void Start(){
        abrir_enchufes = true;
    }
    public virtual void Update(){
        if (abrir_enchufes) StartCoroutine_Auto(detonar_enchufes());
        if (enchufes_in) {
            // ran takes an integer from Random.Range(-2, -4). A value above -2.5, such as -2, is
            // placed at depth 10.1, and lower values at depth 8.
            ran = UnityEngine.Random.Range(-2, -4);
            if (ran > -2.5) fondo = 10.1F;
            else fondo = 8;
            UnityEngine.Object.Instantiate(enchufes, new UnityEngine.Vector3(3.75f, ran, fondo), UnityEngine.Quaternion.Euler(0, 0, 0));
            enchufes_in = false;
            abrir_enchufes = true;
        }
    }
    public virtual System.Collections.IEnumerator detonar_enchufes(){
        abrir_enchufes = false;
        yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(25, 50));
        enchufes_in = true;
    }
}
