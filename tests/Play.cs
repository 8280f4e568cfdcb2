using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (g_root, AdMob.ad_check, PlayerPrefs): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A run of the game through the host program, with its own save file and printed lines.</summary>
public abstract class Play : IDisposable
{
    readonly TextWriter console = Console.Out;
    readonly StringWriter printed = new StringWriter();
    protected Host host;

    protected Play()
    {
        PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs");
        AdMob.ad_check = 0;
        Console.SetOut(printed);
    }

    public void Dispose()
    {
        Console.SetOut(console);
        File.Delete(PlayerPrefs.path);
    }

    protected void Launch(int width = 1080, int height = 1920)
    {
        host = new Host(width, height);
        host.Launch();
    }

    /// <summary>Taps each handler; the scene must have it.</summary>
    protected void Tap(params string[] handlers)
    {
        foreach (var handler in handlers)
        {
            Assert.True(host.Tap(handler), handler);
        }
    }

    /// <summary>A game saved with these values ("item_a=1 ichi=28"), continued from the title.</summary>
    protected void Continue(string saved, int width = 1080, int height = 1920)
    {
        foreach (var pair in saved.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(p => p.Split('=')))
        {
            PlayerPrefs.SetInt("CHO_kyukei_" + pair[0], int.Parse(pair[1]));
        }
        PlayerPrefs.SetInt("CHO_kyukei_d_check", 1);
        Launch(width, height);
        Tap("LoadGame");
        Printed();
    }

    protected void Tap(string handler, int times)
    {
        for (int i = 0; i < times; i++)
        {
            Tap(handler);
        }
    }

    protected GameObject Object(string name) => host.objects.Single(o => o.name == name);

    protected bool Shown(string name) => Object(name).activeSelf;

    protected Vector3 Position(string name) => Object(name).transform.localPosition;

    protected string Text(string name) => Object(name).GetComponent<UnityEngine.UI.Text>().text;

    protected string Sprite(string name) => Object(name).GetComponent<UnityEngine.UI.Image>().sprite.name;

    /// <summary>The lines printed since the last call.</summary>
    protected string[] Printed()
    {
        var lines = printed.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
        printed.GetStringBuilder().Clear();
        return lines;
    }
}
