/// <summary>
/// Slides a card up from y -1.5 to 0 while growing it toward scale 5, which takes about 23 frames,
/// and then holds it there. It destroys itself when varS.WINNER is nonzero or when the shared
/// static eliminar flag is raised.
/// </summary>
[System.Serializable] public class Efecto_carta : UnityEngine.MonoBehaviour
{
    public float count;
    [System.NonSerialized] public static bool eliminar;
    public Efecto_carta() {
    }
    static Efecto_carta() {
    }
    public virtual void Start(){
    }
    public virtual void Update(){
        if (varS.WINNER != 0) UnityEngine.Object.Destroy(this.gameObject);
        if (!(count >= 1)) {
            count += 0.045F;
            this.transform.position = UnityEngine.Vector3.Lerp(new UnityEngine.Vector3(0f, -1.5f, -2.5f), new UnityEngine.Vector3(0f, 0f, -2.5f), count);
            this.transform.localScale = UnityEngine.Vector3.Lerp(this.transform.localScale, new UnityEngine.Vector3(5, 5, 5), count);
        }
        // eliminar is static and is cleared here, so the first instance that runs this check is
        // destroyed and the flag is reset before any other instance sees it.
        if (eliminar) {
            count = 0;
            eliminar = false;
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
