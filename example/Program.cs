using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The example plays the engine's part in a console: it loads the scenes, and turns each typed line into
/// what a person does (a tap, a key, a finger on the joystick), then lets a frame pass.
/// </summary>
public static class Program
{
    static Joystick finger;

    public static void Main(string[] args)
    {
        Start(args.Length > 0 ? args[0] : "PlayerChoose");
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            Do(line);
        }
    }

    public static void Start(string scene)
    {
        Engine.BuildScene = Scenes.Build;
        SceneManager.LoadScene(scene);
        // The scene loads at the end of the first frame, and its Start methods run in the second.
        Engine.Frame();
        Engine.Frame();
    }

    public static void Do(string line)
    {
        string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int frames = 1;
        switch (word.FirstOrDefault())
        {
            case "tap":
            case "event":
                Tap(word[1], word[2], word[0] == "event");
                break;
            case "key":
                Input.anyKeyDown = true;
                break;
            case "touch":
                finger = Engine.Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Joystick>())
                    .FirstOrDefault(stick => stick && Holds(stick.GetComponent<RectTransform>(), Point(word)));
                finger?.OnPointerDown(new PointerEventData { position = Point(word) });
                break;
            case "drag":
                finger?.OnDrag(new PointerEventData { position = Point(word) });
                break;
            case "release":
                finger?.OnPointerUp(new PointerEventData());
                finger = null;
                break;
            case "frames":
                frames = int.Parse(word[1]);
                break;
            case "show":
                Show();
                return;
            default:
                Console.WriteLine("lines: tap OBJECT METHOD | event OBJECT METHOD | key | touch X Y | drag X Y | release | frames N | show");
                return;
        }
        for (int i = 0; i < frames && !Engine.QuitRequested; i++)
        {
            Engine.Frame();
        }
    }

    // What a button's OnClick does, which calls public methods only, or an animation event, which calls any:
    // calls the method on the object's components.
    static void Tap(string name, string method, bool anyAccess)
    {
        GameObject target = GameObject.Find(name);
        MethodInfo found = null;
        foreach (MonoBehaviour c in target ? target.GetComponents<MonoBehaviour>() : new MonoBehaviour[0])
        {
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | (anyAccess ? BindingFlags.NonPublic : 0), Type.EmptyTypes);
            try
            {
                m?.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
            found ??= m;
        }
        if (found == null)
        {
            Console.WriteLine("no active " + name + " with " + method);
        }
    }

    static Vector2 Point(string[] word)
    {
        return new Vector2(float.Parse(word[1]), float.Parse(word[2]));
    }

    static bool Holds(RectTransform area, Vector2 p)
    {
        Vector2 d = p - area.anchoredPosition;
        return Math.Abs(d.x) <= area.sizeDelta.x / 2 && Math.Abs(d.y) <= area.sizeDelta.y / 2;
    }

    static void Show()
    {
        Console.WriteLine("scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject o in Engine.Objects.Where(o => o.activeSelf))
        {
            // A screen object's position is its anchored position, in pixels.
            RectTransform rect = o.GetComponent<RectTransform>();
            Text text = o.GetComponent<Text>();
            Console.WriteLine("  " + o.name + " [" + o.tag + "] " + (rect ? (Vector3)rect.anchoredPosition : o.transform.position)
                + (text ? " \"" + text.text + "\"" : ""));
        }
        string prefs = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
        foreach (string pref in File.Exists(prefs) ? File.ReadAllLines(prefs) : new string[0])
        {
            string[] f = pref.Split('\t');
            Console.WriteLine("  " + f[0] + " = " + f[2]);
        }
    }
}
