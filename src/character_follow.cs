/*
 * Sets this object's audio volume once from the saved musicvol preference.
 */
using UnityEngine;

public class character_follow : MonoBehaviour {

    void Start () {
        //볼륨조절
        float musicvol = PlayerPrefs.GetFloat("musicvol");
		GetComponent<AudioSource>().volume=musicvol;
    }

    void Update () {
    }
}
