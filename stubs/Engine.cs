// Stand-in for Unity's player loop, for the host program that does the engine's part: it keeps
// the scene's objects and runs frames of 1/60 s. Not Unity's code.
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<GameObject> objects = new List<GameObject>();
        internal static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
        public static double clock;
        /// <summary>True while a scene is built, so that building it prints nothing.</summary>
        public static bool quiet;

        /// <summary>Prints one change of what the screen shows.</summary>
        public static void Show(string line)
        {
            if (!quiet) System.Console.WriteLine(line);
        }

        /// <summary>Keeps the object out of the scene until Instantiate clones it in.</summary>
        public static void Prefab(GameObject g)
        {
            g.Remove(false);
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++) Frame();
        }

        static List<T> Alive<T>() where T : Behaviour
        {
            List<T> list = new List<T>();
            foreach (GameObject g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (Component c in g.components.ToArray())
                        if (c is T t && t.enabled) list.Add(t);
            return list;
        }

        static void Frame()
        {
            clock += Time.deltaTime;
            Time.time = (float)clock;
            List<MonoBehaviour> behaviours = Alive<MonoBehaviour>();
            foreach (MonoBehaviour b in behaviours)
                if (!b.awoken) { b.awoken = true; b.Send("Awake"); }
            foreach (MonoBehaviour b in behaviours)
                if (!b.started && b) { b.started = true; b.Send("Start"); }
            foreach (MonoBehaviour b in behaviours)
                if (b.started && b.enabled && b.gameObject.activeInHierarchy && b) b.Send("Update");

            foreach (GameObject g in objects.ToArray())
                foreach (Component c in g.components.ToArray())
                    if (c is MonoBehaviour m)
                        foreach (KeyValuePair<string, double> inv in m.invokes.ToArray())
                            if (inv.Value <= clock + 1e-6 && m)
                            {
                                m.invokes.Remove(inv);
                                m.Send(inv.Key);
                            }

            foreach (KeyValuePair<Object, double> d in destroys.ToArray())
                if (d.Value <= clock + 1e-6)
                {
                    destroys.Remove(d);
                    Object.Destroy(d.Key);
                }

            List<Collider2D> colliders = Alive<Collider2D>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.gameObject == b.gameObject || !a.enabled || !b.enabled) continue;
                    if (Vector2.Distance(a.transform.position, b.transform.position) < a.radius + b.radius)
                    {
                        Touch(a, b);
                        Touch(b, a);
                    }
                }

            foreach (Animator a in Alive<Animator>()) a.Step();

            SceneManager.Finish();
        }

        static void Touch(Collider2D a, Collider2D other)
        {
            foreach (Component c in a.gameObject.components.ToArray())
                if (c is MonoBehaviour m && m.enabled && a && other) m.Send("OnTriggerStay2D", other);
        }
    }

    public static class Time
    {
        /// <summary>
        /// Unity's deltaTime is read-only and varies per frame; here it is a settable field fixed
        /// at 1/60 s.
        /// </summary>
        public static float deltaTime = 1f / 60f;
        public static float time;
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static void InitState(int seed) { random = new System.Random(seed); }
        /// <summary>An int from min up to max, max excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }
        /// <summary>
        /// NextDouble stays below 1, so max is never returned; Unity's float Range can return max.
        /// </summary>
        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }
}
