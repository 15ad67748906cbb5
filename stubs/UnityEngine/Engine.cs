// A stand-in for the Unity engine, not Unity: the host's side, what Unity does around the scripts.
// A host names its scenes' builders, loads one and plays frames of 1/60 s with some keys held.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static string scene { get; private set; }
        internal static string pending;
        private static readonly List<(MonoBehaviour owner, IEnumerator routine, float at)> coroutines = new List<(MonoBehaviour, IEnumerator, float)>();
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Load(string name)
        {
            objects.Clear();
            coroutines.Clear();
            touching.Clear();
            scene = name;
            scenes[name]();
        }

        // A prefab is an object outside the scene: not updated, not found, not touched.
        public static GameObject Prefab(string name)
        {
            var prefab = new GameObject(name);
            objects.Remove(prefab);
            return prefab;
        }

        public static void Frame(params KeyCode[] keys)
        {
            Input.Hold(keys);
            Time.deltaTime = 1f / 60f;
            Time.time += Time.deltaTime;
            var behaviours = Components<MonoBehaviour>(objects.Where(o => o.activeInHierarchy));
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Send("Start");
            }
            foreach (var behaviour in behaviours.Where(b => b.gameObject.activeInHierarchy))
            {
                behaviour.Send("Update");
            }
            Touch();
            // The tolerance keeps summed 1/60 steps from delaying a due wait by a frame.
            foreach (var coroutine in coroutines.ToList().Where(c => c.at <= Time.time + 1e-4f))
            {
                coroutines.Remove(coroutine);
                if (coroutine.owner.gameObject.activeInHierarchy)
                {
                    Resume(coroutine.owner, coroutine.routine);
                }
            }
            objects.RemoveAll(o => o.destroyed);
            if (pending != null)
            {
                var next = pending;
                pending = null;
                Load(next);
            }
        }

        // Runs a coroutine to its next yield; a WaitForSeconds resumes it after that much game time.
        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                coroutines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
            }
        }

        private static List<T> Components<T>(IEnumerable<GameObject> of)
        {
            return of.SelectMany(o => o.components.OfType<T>()).ToList();
        }

        // Sends OnTriggerEnter2D both ways when two active colliders of different root objects start to overlap.
        private static void Touch()
        {
            var colliders = Components<Collider2D>(objects.Where(o => o.activeInHierarchy));
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
                    // Two colliders touch when their centres are less than 1 apart. Unlike Unity,
                    // this ignores collider shapes and sizes.
                    if (colliders[i].transform.root != colliders[j].transform.root && (a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) < 1f)
                    {
                        now.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach (var (a, b) in now.Except(touching).ToList())
            {
                Components<MonoBehaviour>(new[] { a.gameObject }).ForEach(behaviour => behaviour.Send("OnTriggerEnter2D", b));
                Components<MonoBehaviour>(new[] { b.gameObject }).ForEach(behaviour => behaviour.Send("OnTriggerEnter2D", a));
            }
            touching = now;
        }
    }
}
