// Stand-in for the Unity engine; Tick is a frame on a behaviour's own clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : Attribute
{
}

public struct Vector2
{
    public float x, y;
}

public class Object
{
    private static readonly List<Object> objects = new();

    public Object()
    {
        objects.Add(this);
    }

    public static T FindObjectOfType<T>() where T : Object
    {
        // Returns the last created match, active or not; Unity's call skips inactive objects.
        return objects.FindLast(o => o is T) as T;
    }
}

public class GameObject : Object
{
    public bool activeSelf;

    public void SetActive(bool value)
    {
        activeSelf = value;
    }
}

public class WaitForSeconds(float seconds)
{
    internal readonly float seconds = seconds;
}

public class MonoBehaviour : Object
{
    private float time;
    private readonly PriorityQueue<IEnumerator, float> waiting = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Only WaitForSeconds yields work: a null yield, one frame in Unity, fails this cast.
            waiting.Enqueue(routine, time + ((WaitForSeconds)routine.Current).seconds);
        }
    }

    public void SendMessage(string methodName)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
    }

    public void Tick(float seconds)
    {
        time += seconds;
        while (waiting.TryPeek(out _, out var due) && due <= time)
        {
            StartCoroutine(waiting.Dequeue());
        }
    }
}

public static class Random
{
    private static readonly System.Random random = new();

    public static float Range(float min, float max)
    {
        return min + (float)random.NextDouble() * (max - min);
    }

    public static int Range(int min, int max)
    {
        return random.Next(min, max);
    }
}

public static class Application
{
    public static bool isQuitting;

    public static void Quit()
    {
        isQuitting = true;
    }
}
