// Stand-in for the Unity engine, with the player loop.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public bool activeSelf = true;

    public void SetActive(bool value) => activeSelf = value;
}

public class MonoBehaviour
{
    public GameObject gameObject = new();

    public MonoBehaviour() => Player.behaviours.Add(this);

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            // Every yielded value is cast to WaitForSeconds, so yield return null throws here;
            // Unity accepts it and waits one frame.
            Player.timers.Add((Player.time + ((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine)));
        }
    }

    public void Invoke(string methodName, float time) => Player.timers.Add((Player.time + time, () => Call(methodName)));

    /// <summary>
    /// Only non-public methods are found, so a public Update, Start or invoked method is skipped
    /// here; Unity calls those too.
    /// </summary>
    internal void Call(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public record WaitForSeconds(float seconds);

public static class Time
{
    public static float timeScale = 1f;
}

public static class PlayerPrefs
{
    static Dictionary<string, int> values = new();

    public static int GetInt(string key) => values.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Player
{
    public static List<(string name, Action open)> scenes;
    public static List<MonoBehaviour> behaviours = new();
    public static int activeScene, nextScene = -1;
    internal static List<(double at, Action run)> timers = new();
    internal static double time;

    public static void Frame()
    {
        time += 0.1 * Time.timeScale;
        Send("Update");
        var due = timers.FindAll(t => t.at <= time);
        timers.RemoveAll(due.Contains);
        due.ForEach(t => t.run());
        if (nextScene >= 0)
        {
            Load(nextScene);
        }
    }

    public static void Load(int buildIndex)
    {
        behaviours.Clear();
        timers.Clear();
        activeScene = buildIndex;
        nextScene = -1;
        scenes[buildIndex].open();
        Send("Start");
    }

    static void Send(string methodName) => behaviours.FindAll(b => b.gameObject.activeSelf).ForEach(b => b.Call(methodName));
}
