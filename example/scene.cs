// The start: builds the scene and plays the engine.
using System;
using System.Linq;
using UnityEngine;

public static class scene {

    public static void Main(string[] args)
    {
        // Main can run more than once in one process (each test calls it), so objects left by an
        // earlier run are dropped and a time scale that a run set to zero is restored.
        GameObject.live.Clear();
        Time.timeScale = 1;
        // The first argument becomes the saved music volume and the second the sound volume, so
        // both must parse as floats.
        PlayerPrefs.SetFloat("musicvol", float.Parse(args[0]));
        PlayerPrefs.SetFloat("soundvol", float.Parse(args[1]));

        // fireball and bullet are hidden below, so they get no messages and Find skips them; they
        // serve only as templates that fields point to for copying.
        var fireball = new GameObject("fireball", new ParticleSystem());
        var bullet = new GameObject("bullet", new Rigidbody(), new AudioSource(), new bullet { fireball2 = fireball });
        var (mgr, music, label) = (new gamemgr(), new AudioSource(), new UILabel());
        var player = new GameObject("player", new Rigidbody(), new AudioSource(), new Collider(), new character_controller { bullet = bullet }) { tag = "Player" }.transform;
        new GameObject("gamemgr", mgr);
        new GameObject("camera", music, new character_follow());
        new GameObject("laser2");
        new GameObject("enemy", new Collider(), new ParticleSystem(), new enemy()) { tag = "enemy" };
        new GameObject("wall", new Collider()) { tag = "wall" };
        new GameObject("shell(Clone)", new Rigidbody(), new bullet_tank { fireball4 = fireball });
        new GameObject("Anchor6");
        new GameObject("gameresult2", label);
        foreach (var hidden in new[] { fireball, bullet, new GameObject("Panel6") }) hidden.SetActive(false);
        // Start reaches only active objects, so the hidden templates never get it; copies get it
        // when they are instantiated.
        Send("Start");

        // "hit NAME" sends OnTriggerEnter with NAME's collider to every active object, "at NAME x
        // y z" moves NAME, and "N keys…" runs N frames with those keys held; NAME must be active.
        for (string line; (line = Console.ReadLine()) != null;)
        {
            var words = line.Split(' ');
            if (words[0] == "hit")
                Send("OnTriggerEnter", GameObject.Find(words[1]).GetComponent<Collider>());
            else if (words[0] == "at")
                GameObject.Find(words[1]).transform.position = new Vector3(Array.ConvertAll(words[2..], float.Parse));
            else
                for (int i = int.Parse(words[0]); i > 0; i--) Frame(words[1..]);
            // Releasing all keys after each command makes a key held by the next command count as
            // a new press, while within one command GetKeyDown is true only on the first frame, so
            // "2 LeftControl" is one press.
            Input.Hold();
            Console.WriteLine($"{player.position:F2} turn {player.rotation.angle:F1} score {mgr.score} hp {mgr.hp} music {music.volume} [{string.Join(",", GameObject.live.Select(o => o.name).Where(n => n.EndsWith("(Clone)")))}] {label.text?.Replace("\r\n", " ")}");
        }
    }

    static void Frame(string[] keys)
    {
        Input.Hold(keys);
        // At scale 1, sixty frames add one second; at scale 0, time stops.
        Time.time += Time.deltaTime = Time.timeScale / 60;
        Send("Update");
    }

    static void Send(string message, Collider contact = null)
    {
        // FindAll takes a snapshot, so objects added to the list while the message runs get
        // nothing this pass.
        foreach (var obj in GameObject.live.FindAll(o => o.activeSelf)) obj.SendMessage(message, contact);
        // A null destroyAt compares false and stays, while Destroy with 0 seconds gives destroyAt
        // equal to now, so that object goes at the end of this same Send.
        GameObject.live.RemoveAll(o => o.destroyAt <= Time.time);
    }
}
