/*
 * Drives the scene with scripted console input and checks the final status line or the components
 * left afterwards. Run swaps standard input and output, calls Main with music 0.5 and sound 0.8,
 * and returns the status after the last command. Of reads objects still active after that run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class jobs {

    static string Run(string input)
    {
        Console.SetIn(new StringReader(input));
        var output = new StringWriter();
        Console.SetOut(output);
        scene.Main(["0.5", "0.8"]);
        // Each WriteLine ends in a newline, so the last split piece is empty and the one before it
        // is the final status.
        return output.ToString().Split('\n')[^2];
    }

    static T Of<T>(string name) => GameObject.Find(name).GetComponent<T>();

    [Fact] public void Drive() => Contains("<3.66, 0.00, -3.66> turn 30.0", Run("60 right\n60 up\n30 left\n60 down"));

    [Fact]
    public void Jump()
    {
        Run("1 space\nat player 0 2 0\n1 space");
        True(Of<Rigidbody>("player").velocity.y == 10 && Of<AudioSource>("player").isPlaying);
    }

    [Fact]
    public void Fire()
    {
        Contains("[shell(Clone),bullet(Clone)]", Run("2 LeftControl\n236"));
        Equal(0.8f, Of<AudioSource>("bullet(Clone)").volume);
        // Taken together with the call above, 238 frames (about 3.97 s) still show both clones,
        // while 242 frames (about 4.03 s) show none.
        EndsWith("[] ", Run("2 LeftControl\n240"));
    }

    [Fact] public void BulletAndShellOnWall() => Contains("score 0 hp 100 music 0.5 [fireball(Clone)]", Run("1 LeftControl\nhit wall"));

    [Fact]
    public void BulletOnEnemy()
    {
        Contains("score 10 ", Run("1 LeftControl\nhit enemy"));
        True(Of<ParticleSystem>("enemy").isPlaying);
    }

    [Fact] public void Shell() => Contains("hp 90 music 0.5 [fireball(Clone)]", Run("hit player"));

    [Fact]
    public void Fall()
    {
        Contains("(mission failed)", Run("at player 0 -31 0\n1"));
        True(Time.timeScale == 0 && GameObject.Find("Panel6") != null);
    }

    [Fact] public void Music() => Contains("music 0.5", Run("0"));
}
