// Does the engine's part in taking input: each typed command is a button press, a touch, time
// passing or a look at the scene.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Commands
{
    /// <summary>
    /// The game time of one frame, in seconds.
    /// </summary>
    const float FrameTime = 1f / 30f;

    public static void Run(string line)
    {
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string argument = words.Length > 1 ? words[1].Trim() : "";
        switch (words.FirstOrDefault())
        {
            case "press": Press(argument); break;
            case "tap": Tap(argument); break;
            case "wait" when float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds): Wait(seconds); break;
            case "show": Show(); break;
            default: Console.WriteLine("Unknown command: " + line + " (press METHOD, tap NAME, wait SECONDS, show)"); break;
        }
    }

    /// <summary>
    /// A UI button: calls the method on the first script in the scene that has it, then runs a
    /// frame so that a scene it opens starts.
    /// </summary>
    static void Press(string method)
    {
        foreach (Component component in Objects().SelectMany(g => g.GetComponents<Component>()))
        {
            MethodInfo button = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes);
            if (button != null)
            {
                button.Invoke(component, null);
                Wait(0f);
                return;
            }
        }
        Console.WriteLine("No button here calls " + method);
    }

    /// <summary>
    /// One frame with a touch beginning at the pixel where the camera shows the object.
    /// </summary>
    static void Tap(string name)
    {
        Camera camera = Camera.main;
        foreach (GameObject gameObject in Objects().Where(g => g.activeSelf && g.name == name))
        {
            Vector3 pixel = camera.WorldToScreenPoint(gameObject.transform.position);
            if (pixel.x >= 0f && pixel.x <= camera.pixelWidth && pixel.y >= 0f && pixel.y <= camera.pixelHeight)
            {
                Engine.Frame(FrameTime, new Touch { phase = TouchPhase.Began, position = pixel });
                return;
            }
        }
        Console.WriteLine(name + " is not on screen");
    }

    /// <summary>
    /// Runs frames for that much game time; wait 0 runs one frame.
    /// </summary>
    static void Wait(float seconds)
    {
        int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(FrameTime);
        }
    }

    static void Show()
    {
        Console.WriteLine("Scene " + SceneManager.GetActiveScene().name);
        foreach (GameObject gameObject in Objects().Where(g => g.activeSelf))
        {
            Text text = gameObject.GetComponent<Text>();
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} {1:0.0} {2:0.0}{3}", gameObject.name,
                gameObject.transform.position.x, gameObject.transform.position.y, text == null ? "" : " \"" + text.text.Replace("\n", "\\n") + "\""));
        }
    }

    static GameObject[] Objects() => SceneManager.GetActiveScene().GetRootGameObjects();
}
