/*
 * Moves an object left by 0.025 per frame with a small vertical bob, and plays sound 19 at most
 * once per 4 seconds. The object is destroyed once varS.WINNER is non-zero, or once x drops below
 * -4.7. It is also destroyed when the static abrir flag is set, which first spawns favores at its
 * position with z = 8. Every instance shares abrir.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class efecto_serpiente : MonoBehaviour
{
    [System.NonSerialized]
    public static bool abrir;
    static efecto_serpiente()
    {
        abrir = false;
    }
    public bool sonado;

    public virtual void Start()
    {
        // Each new instance clears the flag shared by all instances.
        abrir = false;
    }

    public virtual void Update()
    {
        if (varS.WINNER != 0)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
        if (abrir)
        {
            input_adapter.crearfavores_static(new Vector3(transform.position.x, transform.position.y, 8));
            UnityEngine.Object.Destroy(gameObject);
        }
        // A coroutine starts every frame, but the sonado guard makes all but one end at once until
        // the 4-second wait finishes.
        StartCoroutine(rectar());
        {
            Vector3 position = transform.position;
            position.x = transform.position.x - 0.025f;
            transform.position = position;
        }
        {
            Vector3 position = transform.position;
            // PingPong over 0.5 s, divided by 0.5, gives a 0–1 factor, so each frame adds an
            // offset between -0.01 and 0.01.
            position.y = transform.position.y + Mathf.Lerp(-0.01f, 0.01f, Mathf.PingPong(Time.time, 0.5f) / 0.5f);
            transform.position = position;
        }
        if (transform.position.x < -4.7f)
        {
            UnityEngine.Object.Destroy(gameObject);
        }
    }

    public virtual IEnumerator rectar()
    {
        if (!sonado)
        {
            sonado = true;
            sound.sonido(19);
            yield return new WaitForSeconds(4);
            sonado = false;
        }
    }
}
