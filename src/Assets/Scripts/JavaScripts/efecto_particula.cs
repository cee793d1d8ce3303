/*
 * Flies a particle outward from (0,0,-5) toward a random point within radius 6.6, then pulls it
 * toward destino while it shrinks, and destroys it. Start picks the target point, how long the
 * outward leg lasts (rand3) and how fast the pull runs (rand4, scaled by rand3), and Update
 * switches legs once count passes rand3.
 */
using UnityEngine;

[System.Serializable]
public class efecto_particula : MonoBehaviour
{
    public float rand;
    float rand2;
    float rand3;
    float rand4;
    float count;
    float count2;
    public GameObject destino;

    public virtual void Start()
    {
        Vector2 offset = UnityEngine.Random.insideUnitCircle * 6.6f;
        rand = offset.x;
        rand2 = offset.y;
        {
            Vector3 position = transform.position;
            position.z = 8;
            transform.position = position;
        }
        rand3 = UnityEngine.Random.Range(0.2f, 0.9f);
        rand4 = UnityEngine.Random.Range(0.011f, 0.022f);
        rand4 *= rand3;
    }

    public virtual void Update()
    {
        count += 0.015f;
        if (count < rand3)
        {
            // The Lerp factor is count itself, so the particle covers only the fraction rand3 of
            // the way: with rand3 = 0.6 it stops at 60% after 40 frames.
            transform.position = Vector3.Lerp(new Vector3(0, 0, -5), new Vector3(rand, rand2, transform.position.z), count);
        }
        if (count > rand3)
        {
            if (rand4 > 0.005f)
            {
                // Decays 1% per frame and stops decaying once at or below 0.005.
                rand4 *= 0.99f;
            }
            count2 += rand4;
            // Lerping from the current position each frame gives an easing approach.
            transform.position = Vector3.Lerp(transform.position, destino.transform.position, count2);
            // The scale would reach 1 at count2 = 0.333, so the destroy at 0.3 leaves it near 1.1.
            transform.localScale = Vector3.Lerp(new Vector3(2, 2, 1), new Vector3(1, 1, 1), count2 * 3);
            if (count2 > 0.3f)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
