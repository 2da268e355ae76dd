/*
 * Plays the particle system of its object when sent f_smoke.
 */
using UnityEngine;

public class enemy : MonoBehaviour {

    void f_smoke()
    {
        GetComponent<ParticleSystem>().Play();
    }
}
