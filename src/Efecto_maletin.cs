/// <summary>
/// Drives a briefcase that first slides 1.7 units right from where it spawned. When the static
/// abrir flag is set, it grows toward the centre and switches to the open sprite. Half a second
/// later it picks an event id, publishes it, spawns Promo_Ads, then drops away and destroys itself.
/// Its two sprites are chosen by the stored ITEMS_09 level. A nonzero varS.WINNER removes it at any
/// stage.
/// </summary>
[System.Serializable] public class Efecto_maletin : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject Promo_Ads;
    [System.NonSerialized] public static bool abrir;
    public bool evento_b;
    public float count;
    public float count2;
    public float count3;
    public float count4;
    public int lanzarevento;
    public UnityEngine.Vector3 miposs;
    public SpriteCollection sprites;
    private int nivel;
    public Efecto_maletin() {
        nivel = 1;
    }
    static Efecto_maletin() {
    }
    public virtual void Start(){
        // This replaces the constructor default of 1 with the stored value, and GetInt returns 0
        // for a missing key. The value picks the sprite names m_0<level>_01 and m_0<level>_02.
        nivel = UnityEngine.PlayerPrefs.GetInt("ITEMS_09");
        sprites = new SpriteCollection("graficos");
        miposs = this.transform.position;
        ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite("m_0" + nivel + "_01");
    }
    public virtual void Update(){
        if (varS.WINNER != 0) UnityEngine.Object.Destroy(this.gameObject);
        if (!evento_b) {
            // A new coroutine starts every frame while abrir is set. Each one either advances the
            // grow step once and finishes, or, once count3 has reached 1, sets the open sprite and
            // waits.
            if (abrir) StartCoroutine_Auto(abrir_maletin());
            else if (!(count2 >= 1)) {
                count2 += 0.035F;
                this.transform.position = UnityEngine.Vector3.Lerp(miposs, new UnityEngine.Vector3(miposs.x + 1.70F, miposs.y, miposs.z), count2);
            }
        }
        else lanzandoevento(lanzarevento);
    }
    public virtual void  lanzandoevento(int n){
        if (!(count4 >= 1)) {
            // count4 is exactly 0 only on the first call, so the id is published and Promo_Ads is
            // created once.
            if (count4 == 0) {
                input_adapter.array_id = n;
                UnityEngine.Object.Instantiate(Promo_Ads, new UnityEngine.Vector3(0, -1f, -2.5F), UnityEngine.Quaternion.Euler(0, 0, 0));
            }
            count4 += 0.035F;
            // count4 rises by 0.035 per call, so it reaches 1 after about 29 calls, and the next
            // call destroys the object.
            this.transform.position = UnityEngine.Vector3.Lerp(new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y - 5, this.transform.position.z), count4);
        }
        else UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual System.Collections.IEnumerator abrir_maletin(){
        if (!(count3 >= 1)) {
            count3 += 0.035F;
            this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, new UnityEngine.Vector3(0f, 0f, 0f), count3);
            this.transform.localScale = UnityEngine.Vector3.Lerp(this.transform.localScale, new UnityEngine.Vector3(16, 16, 16), count3);
        }
        else {
            ((UnityEngine.SpriteRenderer)this.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite("m_0" + nivel + "_02");
            yield return new UnityEngine.WaitForSeconds(0.5F);
            // Several waiting coroutines may finish. The first one clears abrir before calling
            // evento, so the later ones find it false and do nothing.
            if (abrir) {
                abrir = false;
                evento();
            }
        }
    }
    public virtual void  evento(){
        lanzarevento = 0;
        evento_b = true;
        // The integer Random.Range excludes its upper bound, so x is 6 or 7.
        int x = UnityEngine.Random.Range(6,8);
        UnityEngine.Debug.Log("Randon" + x);
        lanzarevento = x;
    }
}
