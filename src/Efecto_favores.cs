/// <summary>
/// Animates a favor token from its spawn point toward the x and y of destino, keeping its own
/// starting z. It grows toward 1.4 and sways sideways early on. After about 81 frames it calls
/// input_adapter.favores(1), plays sound 3 and destroys itself.
/// </summary>
[System.Serializable] public class Efecto_favores : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject destino;
    public float count;
    public UnityEngine.Vector3 miposs;
    public float random;
    public float random2;
    public float random3;
    public Efecto_favores() {
    }
    public virtual void Start(){
        miposs = this.transform.position;
        random = UnityEngine.Random.Range(-0.07F, 0.07F);
        random2 = UnityEngine.Random.Range(0.10F, 0.9F);
        random3 = UnityEngine.Random.Range(-0.06F, 0.06F);
    }
    public virtual void Update(){
        count += 0.005F;
        this.transform.localScale = UnityEngine.Vector3.Lerp(this.transform.localScale, new UnityEngine.Vector3(1.40F, 1.40F, 1), (count / 5));
        if (count == random2) random *= -1;
        if (!(count >= 0.2F)) {
            // PingPong over 0.2, divided by 0.2, gives 0..1, so x swings within 0.10 of its
            // current value. random3, scaled by 10, sets how fast Time.time runs through the
            // swing. This sway applies only while count is below 0.2, about the first 40 frames.
            float x = UnityEngine.Mathf.Lerp(this.transform.position.x - 0.10F, this.transform.position.x + 0.10F, (UnityEngine.Mathf.PingPong((UnityEngine.Time.time * (random3 * 10)), 0.2F) / 0.2F));
            UnityEngine.Vector3 posicion = this.transform.position;
            posicion.x = x;
            this.transform.position = posicion;
        }
        // The lerp factor is count/2, which stays at or below about 0.2. Each frame the token
        // therefore closes part of the remaining gap to destino instead of reaching it in one
        // step.
        this.transform.position = UnityEngine.Vector3.Lerp(new UnityEngine.Vector3(this.transform.position.x, this.transform.position.y, this.transform.position.z), new UnityEngine.Vector3(destino.transform.position.x, destino.transform.position.y, miposs.z), (count / 2));
        // count rises by 0.005 per frame, so it passes 0.4 on about the 81st frame.
        if (count > 0.4F) {
            input_adapter.favores(1);
            sound.sonido(3);
            UnityEngine.Object.Destroy(this.gameObject);
        }
    }
}
