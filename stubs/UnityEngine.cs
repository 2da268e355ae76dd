// A plain stand-in for Unity.
global using Vector3 = System.Numerics.Vector3;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public static class VectorNames {
    extension(Vector3 v) {
        public float y => v.Y;
        public static Vector3 forward => Vector3.UnitZ;
        public static Vector3 back => -Vector3.UnitZ;
        public static Vector3 up => Vector3.UnitY;
    }
}

public struct Quaternion {
    public float angle; // about y, in degrees
    public static Quaternion identity;
    public static Quaternion LookRotation(Vector3 v) => new() { angle = MathF.Atan2(v.X, v.Z) * 180 / MathF.PI };
}

public static class Time { public static float timeScale = 1, deltaTime, time; }

public enum KeyCode { LeftControl }

public static class Input {
    static string[] held = [], last = held;
    public static void Hold(params string[] keys) { last = held; held = keys; }
    public static bool GetKey(string name) => held.Contains(name);
    public static bool GetKeyDown(string name) => GetKey(name) && !last.Contains(name);
    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString());
}

public static class PlayerPrefs {
    static Dictionary<string, float> saved = new();
    public static float GetFloat(string key) => saved.GetValueOrDefault(key);
    public static void SetFloat(string key, float value) => saved[key] = value;
}

public class GameObject {
    public static List<GameObject> live = new();
    public string name, tag;
    public bool activeSelf = true;
    public float? destroyAt;
    public Transform transform = new();
    internal Component[] components;

    public GameObject(string name, params Component[] parts) {
        this.name = name;
        live.Add(this);
        components = parts;
        foreach (var c in parts.Append(transform)) c.gameObject = this;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SetActive(bool value) => activeSelf = value;
    public static GameObject Find(string name) => live.Find(o => o.activeSelf && o.name == name);
    /// <summary>
    /// A component without the named method is skipped silently here, whereas Unity's default
    /// SendMessage logs an error when no receiver is found.
    /// </summary>
    public void SendMessage(string name, object value = null) {
        foreach (var c in components)
            c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, value == null ? null : [value]);
    }
}

public class Component {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    internal Component Copy() => (Component)MemberwiseClone();
}

public class MonoBehaviour : Component {
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
        var clone = new GameObject(original.name + "(Clone)", original.components.Select(c => c.Copy()).ToArray()) {
            transform = { position = position, rotation = rotation }
        };
        // Start runs at once here, while Unity runs it just before the clone's first Update.
        clone.SendMessage("Start");
        return clone;
    }
    public static void Destroy(GameObject obj, float seconds = 0) => obj.destroyAt = Time.time + seconds;
}

public class Transform : Component {
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 forward => Turned(Vector3.forward);
    /// <summary>
    /// Only the y angle changes, so x and z are ignored, unlike Unity, which rotates about all
    /// three axes.
    /// </summary>
    public void Rotate(float x, float y, float z) => rotation.angle += y;
    public void Translate(Vector3 v) => position += Turned(v);
    Vector3 Turned(Vector3 v) => Vector3.TransformNormal(v, System.Numerics.Matrix4x4.CreateRotationY(rotation.angle * MathF.PI / 180));
    /// <summary>
    /// This searches every live object by name, active or not, while Unity searches only this
    /// transform's children.
    /// </summary>
    public Transform FindChild(string name) => GameObject.live.Find(o => o.name == name)?.transform;
}

// One 0.02 s step of a mass of 1.
public class Rigidbody : Component { public Vector3 velocity; public void AddForce(Vector3 force) => velocity += force * 0.02f; }

public class Collider : Component { }

public class AudioSource : Component { public float volume = 1; public bool isPlaying; public void Play() => isPlaying = true; }

public class ParticleSystem : Component { public float duration = 5; public bool isPlaying; public void Play() => isPlaying = true; }
}
