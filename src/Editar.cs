/// <summary>
/// Moves this object each frame from a fixed start point toward the origin while setting its
/// uniform scale, with both driven by one lerp factor that rises by 0.02 per frame from 0.1 and
/// reaches 1 after 45 frames.
/// </summary>
[System.Serializable] public class Editar : UnityEngine.MonoBehaviour
{
    public float scale;
    private float count;
    public bool inchar;
    public Editar() {
        scale = 0.1f;
        count = 0.1f;
        inchar = true;
    }
    public virtual void Start(){
        this.transform.position = new UnityEngine.Vector3(-0.23f, -1.44f, -6);
    }
    public virtual void Update(){
        count += 0.02F;
        this.transform.position = UnityEngine.Vector3.Lerp(this.transform.position, new UnityEngine.Vector3(0f, 0f, 0f), count);
        // Vector3.Lerp and Mathf.Lerp clamp t to 0..1, so both animations settle once count
        // reaches 1. For example, count 0.5 gives an inner value of 3.5 and an outer Lerp(3.5, 3,
        // 0.5) of 3.25, and any count of 1 or more gives 3.
        scale = UnityEngine.Mathf.Lerp(UnityEngine.Mathf.Lerp(-2, 9, count), 3, count);
        this.transform.localScale = new UnityEngine.Vector3(scale, scale, scale);
    }
}
