/*
 * Enemy tank shell that is launched with force 800 and expires after four seconds. It vanishes on
 * scenery, and when it hits the player it shows an explosion and calls the manager's f_hpbar.
 */
using UnityEngine;

public class bullet_tank : MonoBehaviour {

	private float bulletspeed = 0.0f;
    public GameObject fireball4;

    void Start () {
    bulletspeed=800;
    gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*bulletspeed);
    Destroy(gameObject,4);
    }

    void OnTriggerEnter( Collider col )
    {
        if(col.tag==("wall") 
        || col.tag==("obstacle")
        || col.tag==("house"))
        {
            // No explosion is spawned here, only a silent removal.
            Destroy(gameObject);
        }

        if(col.tag==("Player"))
        {
        GameObject explosion = Instantiate (fireball4, transform.position, Quaternion.identity);
        Destroy(explosion, explosion.GetComponent<ParticleSystem>().duration + 0.5f);

        GameObject.Find("gamemgr").SendMessage("f_hpbar");

        Destroy(gameObject);
        }
    }
}
