// Stand-in for the Unity engine, which is not rebuilt here: only what the scripts in src/, the example
// and the tests call. CallStart and PassTime do the engine's part: they call a behaviour's Start as its
// screen loads, and move a simulated clock on, resuming the coroutines that wait on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour
    {
        private static float now;
        private static List<(float due, IEnumerator routine)> waiting = new List<(float due, IEnumerator routine)>();

        public void StartCoroutine(IEnumerator routine)
        {
            Resume(routine);
        }

        private static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext() && routine.Current is WaitForSeconds wait)
            {
                waiting.Add((now + wait.seconds, routine));
            }
        }

        public static void CallStart(MonoBehaviour behaviour)
        {
            MethodInfo start = behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (start != null)
            {
                start.Invoke(behaviour, null);
            }
        }

        public static void PassTime(float seconds)
        {
            float end = now + seconds;
            while (waiting.Count > 0)
            {
                // OrderBy keeps equal due times in the order they began.
                (float due, IEnumerator routine) next = waiting.OrderBy(w => w.due).First();
                if (next.due > end)
                {
                    break;
                }
                waiting.Remove(next);
                now = next.due;
                Resume(next.routine);
            }
            now = end;
        }
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class GameObject
    {
        public bool activeSelf = true;

        public GameObject gameObject
        {
            get { return this; }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public static class PlayerPrefs
    {
        private static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            int value;
            values.TryGetValue(key, out value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static string identifier;

        public static void OpenURL(string url)
        {
            Debug.Log("OpenURL " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
}
