/*
 * Keeps score and hit points, changed by messages, and sets an object's sound volume from saved
 * prefs.
 */
using UnityEngine;

public class gamemgr : MonoBehaviour {

    public int score = 0;
    public int hp = 100;

    void f_soundvol(GameObject obj)
    {
        obj.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("soundvol");
    }

    void f_addscore(int point)
    {
        score += point;
    }

    void f_hpbar()
    {
        hp -= 10;
    }
}
