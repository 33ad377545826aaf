// Stand-in for Unity: the members the game calls, and UnityHost, the host's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static T Instantiate<T>(T original) where T : Object
    {
        var copy = (Component)original.MemberwiseClone();
        // Copies only this component, shallowly, onto a new empty GameObject at the origin;
        // Unity's Instantiate clones the whole GameObject with every component and child.
        copy.gameObject = new GameObject("");
        return (T)(Object)copy;
    }
}

public class GameObject : Object
{
    public Transform transform;
    public bool activeSelf = true;
    public GameObject(string name) { transform = AddComponent<Transform>(); }
    public void SetActive(bool value) { activeSelf = value; }
    /// <summary>
    /// Does not call Awake, unlike Unity's AddComponent; here UnityHost.Awake does that later.
    /// </summary>
    public T AddComponent<T>() where T : Component, new() { return new T { gameObject = this }; }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform { get { return gameObject.transform; } }
}

public class Transform : Component, IEnumerable
{
    public Vector3 position;
    private readonly List<Transform> mChildren = new List<Transform>();
    /// <summary>
    /// Only adds to the new parent's children; Unity's SetParent also removes the transform from
    /// its old parent.
    /// </summary>
    public void SetParent(Transform parent) { parent.mChildren.Add(this); }
    public IEnumerator GetEnumerator() { return mChildren.GetEnumerator(); }
}

public class MonoBehaviour : Component
{
    public MonoBehaviour() { UnityHost.Behaviours.Add(this); }

    public void StartCoroutine(string methodName)
    {
        MethodInfo method = GetType().GetMethod(methodName, UnityHost.AnyMember);
        if (method == null)
            Debug.Log("Coroutine '" + methodName + "' couldn't be started!");
        else
            UnityHost.Start(new UnityHost.Routine { Owner = this, Body = (IEnumerator)method.Invoke(this, null) });
    }

    public void StopAllCoroutines() { UnityHost.Routines.RemoveAll(r => r.Owner == this); }
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
}

public static class Physics { public static Vector3 gravity; }

public static class Debug { public static void Log(object message) { Console.WriteLine(message); } }

public class WaitForSeconds
{
    internal float Seconds;
    public WaitForSeconds(float seconds) { Seconds = seconds; }
}

public static class Random
{
    private static readonly System.Random mRandom = new System.Random();
    public static int Range(int minInclusive, int maxExclusive) { return mRandom.Next(minInclusive, maxExclusive); }
}

public static class Time { public static float timeScale = 1f; }

public static class PlayerPrefs
{
    private static readonly Dictionary<string, object> mPrefs = new Dictionary<string, object>();
    /// <summary>
    /// Values are kept in memory for this run only, whereas Unity's PlayerPrefs persist between
    /// runs.
    /// </summary>
    public static int GetInt(string key, int defaultValue) { return (int)mPrefs.GetValueOrDefault(key, defaultValue); }
    public static void SetInt(string key, int value) { mPrefs[key] = value; }
    public static string GetString(string key, string defaultValue) { return (string)mPrefs.GetValueOrDefault(key, defaultValue); }
    public static void SetString(string key, string value) { mPrefs[key] = value; }
}

public class RuntimeInitializeOnLoadMethodAttribute : Attribute { }

// Stand-in for the Play Games sign-in and leaderboards: records what is reported, shows it.
public static class Social
{
    public class LocalUser
    {
        public bool authenticated;
        /// <summary>
        /// Always succeeds at once, without any account; Unity's asks the platform and may report
        /// failure.
        /// </summary>
        public void Authenticate(Action<bool> callback) { authenticated = true; callback(true); }
    }

    public static readonly LocalUser localUser = new LocalUser();
    private static readonly List<string> mScores = new List<string>(), mAchievements = new List<string>();
    public static void ReportScore(long score, string board, Action<bool> callback) { mScores.Add(board + ": " + score); callback(true); }
    public static void ReportProgress(string achievementID, double progress, Action<bool> callback) { mAchievements.Add(achievementID + ": " + progress + "%"); callback(true); }
    public static void ShowLeaderboardUI() { Debug.Log("Leaderboard [" + string.Join(", ", mScores) + "]"); }
    public static void ShowAchievementsUI() { Debug.Log("Achievements [" + string.Join(", ", mAchievements) + "]"); }
}

// The host, not Unity API: runs [RuntimeInitializeOnLoadMethod] methods once, awakes behaviours, runs coroutines in game time.
public static class UnityHost
{
    internal class Routine { public MonoBehaviour Owner; public IEnumerator Body; public float Wait; }
    internal const BindingFlags AnyMember = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    internal static readonly List<MonoBehaviour> Behaviours = new List<MonoBehaviour>();
    internal static readonly List<Routine> Routines = new List<Routine>();
    private static int mAwoken;

    static UnityHost()
    {
        foreach (MethodInfo method in typeof(UnityHost).Assembly.GetTypes().SelectMany(t => t.GetMethods(AnyMember)))
            if (method.IsDefined(typeof(RuntimeInitializeOnLoadMethodAttribute)))
                method.Invoke(null, null);
    }

    public static void Awake()
    {
        for (; mAwoken < Behaviours.Count; mAwoken++)
            Behaviours[mAwoken].GetType().GetMethod("Awake", AnyMember)?.Invoke(Behaviours[mAwoken], null);
    }

    public static void Run(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.05f)
            foreach (Routine routine in Routines.ToArray())
                if (Routines.Contains(routine) && (routine.Wait -= 0.05f * Time.timeScale) <= 0)
                    Step(routine);
    }

    internal static void Start(Routine routine)
    {
        Routines.Add(routine);
        Step(routine);
    }

    private static void Step(Routine routine)
    {
        if (!routine.Body.MoveNext())
            Routines.Remove(routine);
        routine.Wait = (routine.Body.Current as WaitForSeconds)?.Seconds ?? 0;
    }
}
