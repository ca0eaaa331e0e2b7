// Stand-in for the Unity engine: only the members that are used. There is no device here, so
// what it would show, hide, play, stop or vibrate is printed as a line.
using System;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour
{
    // Calls the script's Awake, Start or Update, private ones too, as the engine does.
    public void SendMessage(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
}

public class GameObject
{
    public string name;
    public bool activeSelf;

    public GameObject(string name)
    {
        this.name = name;
    }

    public void SetActive(bool value)
    {
        if (activeSelf == value)
            return;
        activeSelf = value;
        Console.WriteLine(name + (value ? " shown" : " hidden"));
    }
}

public class AudioClip
{
    public string name;

    public AudioClip(string name)
    {
        this.name = name;
    }
}

public class AudioSource
{
    public void PlayOneShot(AudioClip clip)
    {
        Console.WriteLine("Played " + clip.name);
    }

    public void Stop()
    {
        Console.WriteLine("Sound stopped");
    }
}

public static class Screen
{
    public static int sleepTimeout;
}

public static class SleepTimeout
{
    public const int NeverSleep = -1;
}

public static class Input
{
    public static Vector3 acceleration;
}

public static class Time
{
    public static float deltaTime;
}

public static class Handheld
{
    public static void Vibrate()
    {
        Console.WriteLine("Vibrated");
    }
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

public struct Vector3
{
    public static Vector3 zero;
    public float x, y, z;

    public Vector3(float x, float y, float z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public float sqrMagnitude
    {
        get { return x * x + y * y + z * z; }
    }

    public static Vector3 operator -(Vector3 a, Vector3 b)
    {
        return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
    }

    public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
    {
        t = Math.Clamp(t, 0f, 1f);
        return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    }
}
