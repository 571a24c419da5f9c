// What every test starts from: clean PlayerPrefs, input (cleared by the load) and screen, repeatable Random, the stand-in's
// lines captured, and the example's level builders; then the example's commands drive the level.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest
{
    readonly StringWriter output = new StringWriter();

    protected GameTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Screen.width = 1280;
        Screen.height = 720;
        Input.Release();
        Input.SetAxis("Horizontal", 0);
        Input.acceleration = default;
        Application.internetReachability = NetworkReachability.NotReachable;
        Konec.estzvuk = true;
        UnityEngine.Random.InitState(7);
        Console.SetOut(output);
        Levels.Register();
    }

    protected static void Prefs(params (string key, int value)[] prefs)
    {
        foreach ((string key, int value) in prefs) PlayerPrefs.SetInt(key, value);
    }

    protected static void Load(int level) => Host.Load(level);

    protected static void Do(params string[] commands)
    {
        foreach (string command in commands) Program.Run(command);
    }

    // The scene object of that name, shown or hidden.
    protected static GameObject Obj(string name) => Host.Objects.FirstOrDefault(g => g.name == name);
    protected static T Get<T>(string name) => Obj(name).GetComponent<T>();
    protected static bool Shown(string name) => Obj(name).activeSelf;
    protected static string Text(string name) => Get<Text>(name).text;

    // How often the stand-in wrote the line.
    protected int Said(string line) => output.ToString().Split('\n').Count(l => l.TrimEnd() == line);

    protected static void Near(float expected, float actual) => Assert.Equal(expected, actual, 0.01f);

    // The same turn (q and -q are one rotation).
    protected static void Same(Quaternion expected, Quaternion actual) =>
        Assert.True(Math.Abs(expected.x * actual.x + expected.y * actual.y + expected.z * actual.z + expected.w * actual.w) > 0.9999f);
}
