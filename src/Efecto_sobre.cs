/// <summary>
/// Animates an envelope that slides 1.5 units left from its spawn point, then bobs and drifts
/// across x between 2.5 and -2.5. It flips horizontally every 300 frames and plays a flap sound at
/// most once a second. When the static abrir flag is set, it plays the open animation, grows toward
/// the centre and picks an outcome. The outcome is either an event id, which is published and
/// spawns Concurso, or a coin burst through Particulas that destroys the envelope at once. The
/// static evento_activo flag changes the odds, and a nonzero varS.WINNER removes it.
/// </summary>
[System.Serializable] public class Efecto_sobre : UnityEngine.MonoBehaviour
{
    public UnityEngine.Animator animator;
    public UnityEngine.GameObject Concurso;
    public UnityEngine.GameObject Marca;
    public UnityEngine.GameObject Visita;
    [System.NonSerialized] public static bool abrir;
    public bool evento_b;
    [System.NonSerialized] public static bool evento_activo;
    public float count;
    public float count2;
    public float count3;
    public float count4;
    [System.NonSerialized] public static int lanzarevento;
    public UnityEngine.Vector3 miposs;
    private int nivel;
    public SpriteCollection sprites;
    public bool sonado;
    public Efecto_sobre() {
        nivel = 1;
    }
    static Efecto_sobre() {
    }
    public virtual void Start(){
        // A stored ITEMS_07 of 2 or 3 swaps the Marca sprite. Any other value, including 0 for a
        // missing key, keeps the existing sprite.
        nivel = UnityEngine.PlayerPrefs.GetInt("ITEMS_07");
        miposs = this.transform.position;
        sprites = new SpriteCollection("graficos");
        if (nivel == 2) ((UnityEngine.SpriteRenderer)Marca.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite("s_01_10");
        if (nivel == 3) ((UnityEngine.SpriteRenderer)Marca.GetComponent(typeof(UnityEngine.SpriteRenderer))).sprite = sprites.GetSprite("s_01_11");
    }
    public virtual System.Collections.IEnumerator aletear(){
        // Update starts this coroutine every frame. sonado makes only one instance at a time play
        // sound 13 and hold it for a second, and the others exit at once.
        if (!sonado) {
            sonado = true;
            sound.sonido(13);
            yield return new UnityEngine.WaitForSeconds(1);
            sonado = false;
        }
    }
    public virtual void Update(){
        if (varS.WINNER != 0) UnityEngine.Object.Destroy(this.gameObject);
        if (!evento_b) {
            if (abrir) abrir_sobre();
            else {
                StartCoroutine_Auto(aletear());
                if (!(count2 >= 1)) {
                    count2 += 0.035F;
                    this.transform.position = UnityEngine.Vector3.Lerp(miposs, new UnityEngine.Vector3(miposs.x - 1.50F, miposs.y, miposs.z), count2);
                }
                else {
                    // PingPong(time, 1) gives 0..1, so between -0.02 and +0.02 is added to the
                    // current y on every frame.
                    float y = this.transform.position.y + UnityEngine.Mathf.Lerp(-0.02F, 0.02F, (UnityEngine.Mathf.PingPong(UnityEngine.Time.time, 1) / 1));
                    UnityEngine.Vector3 posicion = this.transform.position;
                    posicion.y = y;
                    this.transform.position = posicion;
                    count += 1;
                    // count counts frames in this drifting phase. The x scale changes sign every
                    // 300th frame, at the points where the x drift below reverses.
                    if (count % 300 == 0) {
                        UnityEngine.Vector3 escala = this.transform.localScale;
                        escala.x = this.transform.localScale.x * -1;
                        this.transform.localScale = escala;
                    }
                    // count/300 ping-pongs over 0..1, so x runs from 2.5 to -2.5 in 300 frames and
                    // back in the next 300. For example, count 150 gives x 0. This replaces
                    // whatever x the slide left.
                    float x = UnityEngine.Mathf.Lerp(2.5F, -2.5F, (UnityEngine.Mathf.PingPong((count / 300), 1)));
                    posicion = this.transform.position;
                    posicion.x = x;
                    this.transform.position = posicion;
                }
            }
        }
        else lanzandoevento(lanzarevento);
    }
    public virtual void  lanzandoevento(int n){
        if (!(count4 >= 1)) {
            if (count4 == 0) {
                // This reads the static lanzarevento, which is the same value Update passes in as
                // n.
                input_adapter.array_id = lanzarevento;
                UnityEngine.Object.Instantiate(Concurso, new UnityEngine.Vector3(0, -1f, -2.5F), UnityEngine.Quaternion.Euler(0, 0, 0));
            }
            count4 += 0.035F;
            this.transform.position = UnityEngine.Vector3.Lerp(new UnityEngine.Vector3(0f, 0f, 0f), new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y - 5, this.transform.position.z), count4);
        }
        else UnityEngine.Object.Destroy(this.gameObject);
    }
    public virtual void  abrir_sobre(){
        animator.SetBool("abrir", true);
        // count3 rises by 0.015 per frame, so it first exceeds 1 after about 67 frames. Clearing
        // abrir before evento makes the outcome get chosen only once.
        count3 += 0.015F;
        this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, new UnityEngine.Vector3(0f, 0f, 0f), count3);
        this.transform.localScale = UnityEngine.Vector3.Lerp(this.transform.localScale, new UnityEngine.Vector3(16, 16, 4), count3);
        if (count3 > 1 && abrir) {
            abrir = false;
            evento();
        }
    }
    public virtual void  evento(){
        lanzarevento = 0;
        evento_b = true;
        if (evento_activo) {
            // Range(1, 50) gives 1..49, and 16 of those are multiples of 3, so event 3 wins 16
            // times in 49. Otherwise a coin burst runs. Its size comes from nested ranges: 20..39
            // bounds a draw from 10 upward, and that draw bounds the final count from 3 up to one
            // less than it.
            if (UnityEngine.Random.Range(1,50) % 3 == 0) lanzarevento = 3;
            else estallarymonedas(UnityEngine.Random.Range(3, UnityEngine.Random.Range(10, UnityEngine.Random.Range(20, 40))));
        }
        else {
            // Range(1, 99) gives 1..98, half of them even, so an event id of 1 to 4 from Range(1,
            // 5) is chosen 49 times in 98. The rest give a coin burst with the same nested count.
            if (UnityEngine.Random.Range(1,99) % 2 == 0) lanzarevento = UnityEngine.Random.Range(1,5);
            else estallarymonedas(UnityEngine.Random.Range(3, UnityEngine.Random.Range(10, UnityEngine.Random.Range(20, 40))));
        }
    }
    public virtual void  estallarymonedas(float multi){
        UnityEngine.Debug.Log("estallarymonedas " + multi);
        // This sets evento_sobre.abrir_sobre and passes (int)multi and varS.VALORMEDIO*multi to
        // Particulas.Emitir. It then destroys the envelope in the same call, so lanzandoevento
        // never runs for this outcome.
        evento_sobre.abrir_sobre = true;
        Particulas.Emitir((int) multi, varS.VALORMEDIO*multi);
        UnityEngine.Object.Destroy(this.gameObject);
    }
}
