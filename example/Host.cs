// Stand-in for the Unity player: loads a scene's objects, calls Start and Update as Unity does, and
// calls the handler that a tapped button names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Host
{
    public string scene;
    public List<GameObject> objects = new List<GameObject>();
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public Host(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        Application.quitAsked = false;
        SceneManager.asked = null;
    }

    public void Launch()
    {
        Load(Scenes.First);
    }

    /// <summary>Start runs once on an active script, before its first Update; then Update on each active one.</summary>
    public void Frame()
    {
        foreach (var script in Scripts())
        {
            if (script.gameObject.activeSelf && started.Add(script))
            {
                Call(script, "Start");
            }
        }
        foreach (var script in Scripts())
        {
            if (script.gameObject.activeSelf && started.Contains(script))
            {
                Call(script, "Update");
            }
        }
        LoadAsked();
    }

    public void Wait(int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            Frame();
        }
    }

    /// <summary>A line of input: "wait N" runs N frames, anything else is a handler to tap.</summary>
    public void Play(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 2 && words[0] == "wait" && int.TryParse(words[1], out int frames))
        {
            Wait(frames);
        }
        else if (words.Length > 0)
        {
            Tap(words[0]);
        }
    }

    /// <summary>Calls the public handler of that name on the scene's script that has it.</summary>
    public bool Tap(string handler)
    {
        foreach (var script in Scripts())
        {
            var method = script.GetType().GetMethod(handler, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
                LoadAsked();
                return true;
            }
        }
        Console.WriteLine("no handler " + handler + " in " + scene);
        return false;
    }

    // A scene asked for replaces this one after the tap or frame, and shows on its first frame.
    void LoadAsked()
    {
        GameObject.ShowChanges();
        string next = SceneManager.asked;
        if (next != null)
        {
            SceneManager.asked = null;
            Load(next);
        }
    }

    void Load(string name)
    {
        scene = name;
        Console.WriteLine("=== " + name);
        objects = Scenes.Build(name);
        started.Clear();
        Frame();
    }

    MonoBehaviour[] Scripts() => objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();

    static void Call(MonoBehaviour script, string name)
    {
        script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, Type.EmptyTypes)
            ?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, null, null);
    }
}
