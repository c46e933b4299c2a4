using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: each plays the example's scenes as a person does, through Program.Start and Program.Do,
/// with a PlayerPrefs file of its own, and reads what the scripts computed.
/// </summary>
public abstract class Play
{
    protected Play()
    {
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"));
        Engine.QuitRequested = false;
        Time.timeScale = 1;
    }

    // Chooses the hero in PlayerChoose, then opens the scene.
    protected static void Open(string scene, string hero = "ZYF")
    {
        Program.Start("PlayerChoose");
        Do("tap PlayerChoose " + hero);
        Program.Start(scene);
    }

    // In Game: waits for the first enemy, then walks the hero up to it.
    protected static void Engage(string hero = "ZYF")
    {
        Open("Game", hero);
        Do("frames 100", "touch 100 100", "drag 150 100", "frames 30", "release");
    }

    protected static void Do(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Do(line);
        }
    }

    protected static T Get<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    protected static string Text(string name)
    {
        return Get<Text>(name).text;
    }

    protected static int Count(string name)
    {
        return Engine.Objects.Count(o => o.activeSelf && o.name == name);
    }

    protected static PlayerGrow Hero
    {
        get { return GameObject.FindWithTag("Player").GetComponent<PlayerGrow>(); }
    }

    protected static string Scene
    {
        get { return SceneManager.GetActiveScene().name; }
    }
}
