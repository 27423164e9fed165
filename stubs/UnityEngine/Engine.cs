// Stands in for the Unity engine: the frame loop, time, coroutines, randomness, preferences and level loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double resumeAt;
        }

        static double now;
        static List<Routine> routines = new List<Routine>();
        static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

        public static void Frame(float seconds)
        {
            SceneManager.LoadPending();
            Time.deltaTime = seconds * Time.timeScale;
            now += Time.deltaTime;
            MonoBehaviour[] behaviours = GameObject.scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => Running(b) && started.Add(b)))
            {
                Call(behaviour, "Start", null);
            }
            foreach (MonoBehaviour behaviour in behaviours.Where(Running))
            {
                Call(behaviour, "Update", null);
            }
            // Any yielded value other than WaitForSeconds counts as no wait in this stub. So a
            // routine that yields null right after starting in Start or Update resumes later in
            // the same frame, where Unity would resume it in the next frame.
            foreach (Routine routine in routines.ToArray().Where(r => Running(r.owner) && now >= r.resumeAt))
            {
                routines.Remove(routine);
                Resume(routine.owner, routine.body);
            }
        }

        internal static void Clear()
        {
            GameObject.scene.Clear();
            routines.Clear();
            started.Clear();
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.Running();
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator body)
        {
            if (body.MoveNext())
            {
                WaitForSeconds wait = body.Current as WaitForSeconds;
                routines.Add(new Routine { owner = owner, body = body, resumeAt = now + (wait == null ? 0 : wait.seconds) });
            }
        }

        internal static void Change<T>(ref T field, T value, string line)
        {
            if (!EqualityComparer<T>.Default.Equals(field, value))
            {
                field = value;
                Console.WriteLine(line);
            }
        }

        internal static void Call(Component target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] arguments = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, arguments, null);
            }
        }
    }

    public static class Time
    {
        static float scale = 1;

        public static float deltaTime { get; internal set; }

        public static float timeScale
        {
            get { return scale; }
            set { Engine.Change(ref scale, value, FormattableString.Invariant($"time scale: {value}")); }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }

        public static float Range(float min, float max)
        {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class PlayerPrefs
    {
        const string path = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            // Unlike Unity, preferences come from a key=value text file in the working directory,
            // read afresh on each call.
            if (File.Exists(path))
            {
                foreach (string[] pair in File.ReadAllLines(path).Select(l => l.Split('=', 2)))
                {
                    if (pair[0].Trim() == key)
                    {
                        return int.Parse(pair[1]);
                    }
                }
            }
            return defaultValue;
        }
    }

    public static class Application
    {
        public static void LoadLevel(string name)
        {
            SceneManager.LoadScene(name);
        }

        public static void LoadLevel(int index)
        {
            SceneManager.LoadScene(index);
        }
    }
}
