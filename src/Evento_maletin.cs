/// <summary>
/// Spawns the maletin prefab at (-3.75, -3.25, 0) on a timer. A coroutine clears the static
/// abrir_maletin flag, waits 25 to 44 seconds and raises maletin_in, and Update then creates one
/// instance. Nothing in this class raises abrir_maletin again after Start.
/// </summary>
[System.Serializable] public class Evento_maletin : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject maletin;
    [System.NonSerialized] public static bool abrir_maletin = true;
    public bool maletin_in;
    public mio_unityads unityads;
    public Evento_maletin() {
    }
    public virtual void Start(){
        abrir_maletin = true;
    }
    public virtual void Update(){
        UnityEngine.Debug.Log("abrir_maletin" + abrir_maletin);
        if (abrir_maletin) StartCoroutine_Auto(detonar_maletin());
        if (maletin_in) {
            maletin_in = false;
            // Range(6, 8) excludes 8, so array_id_maletin is 6 or 7, and it is set before the
            // briefcase is created.
            input_adapter.array_id_maletin = UnityEngine.Random.Range(6,8);
            UnityEngine.Object.Instantiate(maletin, new UnityEngine.Vector3(-3.75f, -3.25f, 0), UnityEngine.Quaternion.Euler(0, 0, 0));
        }
    }
    public virtual System.Collections.IEnumerator detonar_maletin(){
        abrir_maletin = false;
        yield return new UnityEngine.WaitForSeconds(UnityEngine.Random.Range(25, 45));
        maletin_in = true;
    }
}
