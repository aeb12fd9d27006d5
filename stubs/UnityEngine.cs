// Stand-in for the Unity engine: the members this project calls.
using System.Reflection;

namespace UnityEngine;

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory here, unlike Unity, which saves PlayerPrefs between runs.
    /// </summary>
    static Dictionary<string, object> prefs = new();

    public static bool HasKey(string key) => prefs.ContainsKey(key);

    public static string GetString(string key) => prefs.GetValueOrDefault(key) as string ?? "";

    public static int GetInt(string key) => prefs.GetValueOrDefault(key) as int? ?? 0;

    public static void SetString(string key, string value) => prefs[key] = value;

    public static void SetInt(string key, int value) => prefs[key] = value;

    public static void DeleteAll() => prefs.Clear();
}

public class MonoBehaviour
{
}

public class GameObject
{
    public bool activeSelf = true;
    List<MonoBehaviour> components = new();

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : MonoBehaviour, new()
    {
        // Unlike Unity, which calls Awake when a component is added to an active object, this stub
        // runs no callback here.
        T component = new T();
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    // As the engine calls Awake and Start.
    public void SendMessage(string methodName)
    {
        foreach (MonoBehaviour component in components)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
        }
    }
}
