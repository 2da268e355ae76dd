/*
 * Player projectile that is pushed forward once when it spawns and removes itself after four
 * seconds. When it hits scenery or an enemy, it spawns a timed explosion and destroys itself, and
 * enemy hits also add 10 score.
 */
using UnityEngine;

public class bullet : MonoBehaviour {

    private float bulletspeed = 0.0f;
    private GameObject enemy2;
    public GameObject fireball2;

    void Start () {
        bulletspeed=1000;
        gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*bulletspeed);
        Destroy(gameObject, 4);

        // SendMessage runs f_soundvol synchronously, so whatever it does to this object finishes
        // before the sound starts.
        GameObject.Find("gamemgr").SendMessage("f_soundvol",gameObject);
        gameObject.GetComponent<AudioSource>().Play();
    }

    void OnTriggerEnter( Collider col )
    {
        if(col.tag==("wall") 
        || col.tag==("obstacle")
        || col.tag==("house"))
    {
        GameObject explosion = Instantiate (fireball2, transform.position, Quaternion.identity);
        // The explosion lives for its particle duration plus half a second, so the effect can
        // finish playing before it is removed.
        Destroy(explosion, explosion.GetComponent<ParticleSystem>().duration + 0.5f);
        Destroy(gameObject);
    }

    if(col.tag==("enemy"))
    {
        GameObject explosion = Instantiate (fireball2, transform.position, Quaternion.identity);
        Destroy(explosion, explosion.GetComponent<ParticleSystem>().duration + 0.5f);
        col.gameObject.SendMessage("f_smoke");
        Destroy(gameObject);
        GameObject.Find("gamemgr").SendMessage("f_addscore", 10);
    }
    }
}
