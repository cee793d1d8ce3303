/*
 * Animates a coin-and-number popup that fades in, rises, then flies to a target object and
 * destroys itself. Start reads tipo to pick one of two setups. For "ACT" and "PAS" the text is
 * scaled by nivel, offset at random and filled with VALOR or the formatted valor_clic, while
 * "CARTA" and "OUT" get larger, centred, opaque text. Update then runs two phases: count2 drives
 * the fade-in and rise from miposs, and once it reaches 1, count drives the coin's shrink, shake
 * and flight toward destino. Both counters advance by fixed steps per frame, so timings are in
 * frames rather than seconds.
 */
using UnityEngine;

[System.Serializable]
public class efecto_moneda : MonoBehaviour
{
    /// <summary>
    /// Main text mesh; its colour comes from BD.colornivel, and for ACT and PAS its alpha follows
    /// count2.
    /// </summary>
    public GameObject texto;
    /// <summary>
    /// Second text mesh that gets the same scale and alpha as texto and nearly the same text.
    /// </summary>
    public GameObject texto_n;
    /// <summary>
    /// Object whose x and y the popup flies to in the second phase; its z is replaced by miposs.z.
    /// </summary>
    public GameObject destino;
    /// <summary>
    /// Coin sprite; its alpha starts at 0, and in this script only the ACT and PAS branch of Update
    /// raises it.
    /// </summary>
    public GameObject moneda;
    /// <summary>
    /// Progress of the second phase, stepped by 0.015 per frame; the object is destroyed once it
    /// passes 0.5.
    /// </summary>
    public float count;
    /// <summary>
    /// Progress of the first phase and, for ACT and PAS, the alpha of both texts and the coin; the
    /// second phase starts once it reaches 1.
    /// </summary>
    public float count2;
    /// <summary>
    /// Horizontal drift factor in [-0.07, 0.07]; Update multiplies it by 7, so the rise ends up to
    /// 0.49 units left or right.
    /// </summary>
    public float random;
    public float random2;
    /// <summary>
    /// Starting x offset in [-0.06, 0.06], also the shake speed once multiplied by 10; at 0,
    /// PingPong(0.1, 0.2) / 0.2 is 0.5, so the shake adds nothing.
    /// </summary>
    public float random3;
    /// <summary>
    /// Extra rise height in [-0.25, 0.25] added to the base 1.7, giving a rise of 1.45 to 1.95
    /// units.
    /// </summary>
    public float random4;
    /// <summary>
    /// Start point of the rise, read by both phases of Update.
    /// </summary>
    public Vector3 miposs;
    public float valor_clic;
    /// <summary>
    /// Preformatted amount to show; the literal "0" means valor_clic is formatted with
    /// BD.Convertir_numero instead.
    /// </summary>
    public string VALOR = "0";
    /// <summary>
    /// Level that sets the text colour and scale.
    /// </summary>
    public int nivel;
    /// <summary>
    /// Mode string; the code tests "ACT", "PAS", "CARTA" and "OUT", and any other value only gets
    /// the larger scale and no first-phase movement.
    /// </summary>
    public string tipo;

    public virtual void Start()
    {
        // The blocks below keep this colour's RGB and only zero the alpha, so every part starts
        // hidden.
        texto.GetComponent(typeof(TextMesh)).renderer.material.color = BD.colornivel(nivel);

        {
            Color color = texto.GetComponent(typeof(TextMesh)).renderer.material.color;
            color.a = 0;
            texto.GetComponent(typeof(TextMesh)).renderer.material.color = color;
        }
        {
            Color color = texto_n.GetComponent(typeof(TextMesh)).renderer.material.color;
            color.a = 0;
            texto_n.GetComponent(typeof(TextMesh)).renderer.material.color = color;
        }
        {
            Color color = moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color;
            color.a = 0;
            moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color = color;
        }
        // The random values are drawn only in this branch, so other types keep the fields'
        // serialized values, 0 by default.
        if (tipo == "ACT" || tipo == "PAS")
        {
            {
                Vector3 scale = texto.GetComponent(typeof(TextMesh)).transform.localScale;
                // Scale grows with nivel: nivel 0 gives 0.024 * 0.6 = 0.0144, and nivel 2 gives
                // 0.024 * 1 = 0.024.
                scale.y = 0.024f * ((nivel + 3f) / 5);
                texto.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.x = 0.024f * ((nivel + 3f) / 5);
                texto.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto_n.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.y = 0.024f * ((nivel + 3f) / 5);
                texto_n.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto_n.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.x = 0.024f * ((nivel + 3f) / 5);
                texto_n.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            random = UnityEngine.Random.Range(-0.07f, 0.07f);
            random2 = UnityEngine.Random.Range(0.1f, 0.9f);
            random3 = UnityEngine.Random.Range(-0.06f, 0.06f);
            random4 = UnityEngine.Random.Range(-0.25f, 0.25f);
            {
                Vector3 position = transform.position;
                position.x = transform.position.x + random3;
                transform.position = position;
            }
            // A VALOR other than "0" is shown as it is; otherwise valor_clic is formatted with 0
            // as the second argument.
            if (VALOR != "0")
            {
                if (tipo == "ACT")
                {
                    // The int overload of Range returns 1 to 49, and 24 of those are even, so an
                    // ACT popup shows its number just under half the time; otherwise the text is
                    // blank while the coin still animates.
                    if (UnityEngine.Random.Range(1, 50) % 2 == 0)
                    {
                        texto.GetComponent<TextMesh>().text = "+" + VALOR;
                        texto_n.GetComponent<TextMesh>().text = "+" + VALOR;
                    }
                    else
                    {
                        texto.GetComponent<TextMesh>().text = "";
                        texto_n.GetComponent<TextMesh>().text = "";
                    }
                }
                else
                {
                    texto.GetComponent<TextMesh>().text = "+" + VALOR;
                    texto_n.GetComponent<TextMesh>().text = "+" + VALOR;
                }
            }
            else if (tipo == "ACT")
            {
                if (UnityEngine.Random.Range(1, 50) % 2 == 0)
                {
                    texto.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
                    texto_n.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
                }
                else
                {
                    texto.GetComponent<TextMesh>().text = "";
                    texto_n.GetComponent<TextMesh>().text = "";
                }
            }
            else
            {
                texto.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
                texto_n.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
            }
        }
        else
        {
            {
                // Other types use a larger scale, for example nivel 1 gives 0.04 * (4 / 4) = 0.04.
                Vector3 scale = texto.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.x = 0.04f * ((nivel + 3f) / 4);
                texto.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.y = 0.04f * ((nivel + 3f) / 4);
                texto.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto_n.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.x = 0.04f * ((nivel + 3f) / 4);
                texto_n.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            {
                Vector3 scale = texto_n.GetComponent(typeof(TextMesh)).transform.localScale;
                scale.y = 0.04f * ((nivel + 3f) / 4);
                texto_n.GetComponent(typeof(TextMesh)).transform.localScale = scale;
            }
            texto.GetComponent<TextMesh>().anchor = TextAnchor.MiddleCenter;
            texto_n.GetComponent<TextMesh>().anchor = TextAnchor.MiddleCenter;
            // CARTA and OUT texts are made opaque at once, since Update's fade only runs for ACT
            // and PAS.
            if (tipo == "CARTA")
            {
                {
                    Color color = texto.GetComponent(typeof(TextMesh)).renderer.material.color;
                    color.a = 1;
                    texto.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                }
                {
                    Color color = texto_n.GetComponent(typeof(TextMesh)).renderer.material.color;
                    color.a = 1;
                    texto_n.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                }
                texto.GetComponent<TextMesh>().transform.position = new Vector3(0, -1, 0);
                texto_n.GetComponent<TextMesh>().transform.position = new Vector3(0, -1.04f, 0.04f);
                miposs = new Vector3(0, -2, 0);
                texto.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
                texto_n.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
            }
            else if (tipo == "OUT")
            {
                {
                    Color color = texto.GetComponent(typeof(TextMesh)).renderer.material.color;
                    color.a = 1;
                    texto.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                }
                {
                    Color color = texto_n.GetComponent(typeof(TextMesh)).renderer.material.color;
                    color.a = 1;
                    texto_n.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                }
                // For OUT, only texto_n gets the plus sign.
                texto.GetComponent<TextMesh>().text = "" + BD.Convertir_numero(valor_clic, 0);
                texto_n.GetComponent<TextMesh>().text = "+" + BD.Convertir_numero(valor_clic, 0);
                texto.GetComponent<TextMesh>().transform.position = new Vector3(0, 3, 0);
                texto_n.GetComponent<TextMesh>().transform.position = new Vector3(0, 3.04f, 0.04f);
                miposs = new Vector3(0, 4, 0);
            }
        }

        // Taken after the random x shift above, so the rise starts from the shifted position.
        miposs = transform.position;
    }

    public virtual void Update()
    {
        if (count2 < 1)
        {
            if (tipo == "ACT" || tipo == "PAS")
            {
                // Steps of 0.045 take about 20 frames to reach 0.9, then steps of 0.005 take about
                // 20 more to reach 1, so the rise slows near the top.
                if (count2 < 0.9f)
                {
                    count2 += 0.045f;
                    {
                        Color color = texto.GetComponent(typeof(TextMesh)).renderer.material.color;
                        color.a = count2;
                        texto.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                    }
                    {
                        Color color = texto_n.GetComponent(typeof(TextMesh)).renderer.material.color;
                        color.a = count2;
                        texto_n.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                    }
                    {
                        Color color = moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color;
                        color.a = count2;
                        moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color = color;
                    }
                    // The lerp starts from the fixed miposs, so the position tracks count2
                    // directly and the top is reached when count2 is 1.
                    transform.position = Vector3.Lerp(miposs, new Vector3(miposs.x + random * 7, miposs.y + 1.7f + random4, miposs.z), count2);
                    // Vector3.Lerp clamps t = count2 * 2.5 to 1, so the coin reaches scale 2.3
                    // once count2 hits 0.4; the start value is this object's scale, not the
                    // coin's.
                    moneda.transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2.3f, 2.3f, 1), count2 * 2.5f);
                }
                else
                {
                    count2 += 0.005f;
                    {
                        Color color = texto.GetComponent(typeof(TextMesh)).renderer.material.color;
                        color.a = count2;
                        texto.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                    }
                    {
                        Color color = texto_n.GetComponent(typeof(TextMesh)).renderer.material.color;
                        color.a = count2;
                        texto_n.GetComponent(typeof(TextMesh)).renderer.material.color = color;
                    }
                    {
                        Color color = moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color;
                        color.a = count2;
                        moneda.GetComponent(typeof(SpriteRenderer)).renderer.material.color = color;
                    }
                    transform.position = Vector3.Lerp(miposs, new Vector3(miposs.x + random * 7, miposs.y + 1.7f + random4, miposs.z), count2);
                    moneda.transform.localScale = Vector3.Lerp(transform.localScale, new Vector3(2.3f, 2.3f, 1), count2 * 2.5f);
                }
            }
            else
            {
                // Other types spend 100 frames here, 0.01 per frame.
                count2 += 0.01f;
                if (tipo == "CARTA")
                {
                    // Lerping from the current position covers count2 / 3 of the remaining
                    // distance each frame, so the text eases toward 2.5 units above miposs.
                    transform.position = Vector3.Lerp(transform.position, new Vector3(miposs.x, miposs.y + 2.5f, miposs.z), count2 / 3);
                }
                if (tipo == "OUT")
                {
                    transform.position = Vector3.Lerp(transform.position, new Vector3(miposs.x, miposs.y - 3.5f, miposs.z), count2 / 3);
                }
            }
        }
        else
        {
            // Second phase: both texts are cleared, so only the coin flies.
            texto.GetComponent<TextMesh>().text = "";
            texto_n.GetComponent<TextMesh>().text = "";
            count += 0.015f;
            // Coin scale moves from its current value toward 1.4 by a growing fraction each frame.
            moneda.transform.localScale = Vector3.Lerp(moneda.transform.localScale, new Vector3(1.4f, 1.4f, 1), count);
            if (count == random2)
            {
                random *= -1;
            }
            // The shake runs while count is below 0.3, about 20 frames: PingPong over 0.2 divided
            // by 0.2 gives 0 to 1, shifting x by between -0.1 and +0.1 each frame.
            if (count < 0.3f)
            {
                {
                    Vector3 position = transform.position;
                    position.x = Mathf.Lerp(transform.position.x - 0.1f, transform.position.x + 0.1f, Mathf.PingPong(Time.time * (random3 * 10) + 0.1f, 0.2f) / 0.2f);
                    transform.position = position;
                }
            }
            // Each frame covers count / 2 of the remaining x and y distance to destino (for
            // example 0.15 at count 0.3), while z stays at miposs.z.
            transform.position = Vector3.Lerp(new Vector3(transform.position.x, transform.position.y, transform.position.z), new Vector3(destino.transform.position.x, destino.transform.position.y, miposs.z), count / 2);
            if (count > 0.5f)
            {
                // The object is destroyed after about 34 frames of this phase (0.015 * 34 = 0.51),
                // whether or not it has reached destino.
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
