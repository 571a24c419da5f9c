// The example: does the engine's part on the stand-in. It loads a level (0 when none is given),
// then reads commands from standard input, one a line, and turns them into frames, taps, keys,
// button presses and physics events (see README).
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        // Builders must be registered before the first load, or Load finds none and leaves the
        // scene empty.
        Levels.Register();
        // A non-numeric first argument makes int.Parse throw.
        Host.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        for (string line; (line = Console.ReadLine()) != null;) Run(line);
    }

    public static void Run(string line)
    {
        // Runs of spaces are dropped, so an empty or blank line does nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        switch (w[0])
        {
            // Runs that many frames; zero or a negative count runs none.
            case "frames": for (int i = int.Parse(w[1]); i > 0; i--) Host.Frame(); break;
            // A tap takes two frames: one with the press, then one with the release.
            case "tap": Run("press"); Run("release"); break;
            // The press is set before the frame so scripts see the button down in it; Host clears
            // down and up at the frame's end.
            case "press": Input.Press(); Host.Frame(); break;
            case "release": Input.Release(); Host.Frame(); break;
            case "escape": Input.PressKey(KeyCode.Escape); Host.Frame(); break;
            // Axis, tilt and screen size change without running a frame; they take effect in the
            // next one.
            case "axis": Input.SetAxis("Horizontal", Number(w[1])); break;
            case "tilt": Input.acceleration = new Vector3(Number(w[1]), 0, 0); break;
            case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
            // Only turns the network on; no command turns it back off.
            case "online": Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork; break;
            case "send": Send(w[1], w[2], w[3]); break;
            case "click": Click(w[1], w.Length > 2 ? w[2] : null); break;
            case "show": Show(w.Length > 1 ? w[1] : ""); break;
            default: Console.WriteLine("unknown command: " + w[0]); break;
        }
    }

    /// <summary>
    /// Invariant culture so 0.5 parses the same whatever the machine's locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    // The engine's physics: a trigger or collision event about another object.
    static void Send(string target, string message, string otherName)
    {
        GameObject receiver = GameObject.Find(target);
        if (receiver == null) { Console.WriteLine("no object " + target); return; }
        // A missing other object is created, tagged with its own name so tag checks can match it;
        // the constructor puts it in the scene, where it stays.
        GameObject other = GameObject.Find(otherName) ?? new GameObject(otherName) { tag = otherName };
        Collider collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
        // OnCollisionEnter gets a Collision built from the collider and the other object's
        // position; any other message, such as a trigger event, gets the collider itself.
        receiver.SendMessage(message, message == "OnCollisionEnter" ? new Collision(collider, other.transform.position) : collider);
    }

    // A UI button: the public method of the scene's script that has it.
    static void Click(string method, string argument)
    {
        // Scripts come in scene order, and the list is copied because the method called may change
        // the scene.
        foreach (MonoBehaviour script in Host.Objects.SelectMany(g => g.GetComponents<MonoBehaviour>()).ToList())
        {
            // DeclaredOnly limits the search to public methods declared on the script's own class,
            // not inherited ones.
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (m == null) continue;
            // Each parameter gets the same one argument, converted to its type.
            m.Invoke(script, m.GetParameters().Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray());
            return;
        }
        Console.WriteLine("no button " + method);
    }

    static void Show(string word)
    {
        Console.WriteLine($"level {Application.loadedLevel}, time scale {Time.timeScale}");
        Console.WriteLine("prefs " + string.Join(" ", PlayerPrefs.All.Select(p => p.Key + "=" + p.Value)));
        // An empty word matches every name, so show alone lists the whole scene; the text part
        // stays blank for an object without a Text.
        foreach (GameObject g in Host.Objects.Where(g => g.name.Contains(word)))
            Console.WriteLine($"  {g.name} {(g.activeSelf ? "on" : "off")} {g.transform.position} {g.GetComponent<UnityEngine.UI.Text>()?.text}");
    }
}
