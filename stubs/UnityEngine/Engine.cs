// A plain stand-in for the Unity engine, not Unity: the host's side. It holds the levels, runs the
// frame loop (each frame a fixed step, then an update), the scripts' messages and coroutines, and
// hands the scripts the clicks and collisions that the host reports, since it detects none itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    /// <summary>
    /// Runs the scripts in fixed frames of Step seconds. Restart clears all state and runs frame 0,
    /// which loads the requested level. Advance then runs Round(seconds / Step) more frames and
    /// stops early once quit is set, so 3.5 seconds is 175 frames. Each frame loads a pending
    /// level, starts new scripts, calls FixedUpdate, steps each rigidbody, calls Update and resumes
    /// coroutines and repeated invokes, then removes the objects destroyed during it.
    /// </summary>
    public static class Engine {
        public const float Step = 0.02f;
        public static readonly List<GameObject> objects = new List<GameObject>();
        public static bool quit;
        private static readonly List<KeyValuePair<string, Action>> levels = new List<KeyValuePair<string, Action>>();
        private static readonly List<Routine> routines = new List<Routine>();
        private static readonly List<GameObject> doomed = new List<GameObject>();
        private static int frame, nextLevel = -1;

        // A coroutine, or a method invoked every rate frames.
        private class Routine {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public string method;
            public int due, rate;
        }

        public static void AddLevel(string name, Action build) {
            levels.Add(new KeyValuePair<string, Action>(name, build));
        }

        // Keeps an object out of the level until Instantiate clones it.
        public static GameObject Prefab(GameObject original) {
            Remove(original);
            return original;
        }

        // No objects and time 0, then the level is loaded in the first frame.
        public static void Restart(int level) {
            objects.Clear();
            routines.Clear();
            doomed.Clear();
            Physics.ignored.Clear();
            quit = false;
            frame = 0;
            nextLevel = level;
            Frame();
        }

        public static void Advance(float seconds) {
            for (int n = Frames(seconds); n > 0 && !quit; n--) {
                frame++;
                Frame();
            }
        }

        public static void Click(GameObject target) {
            Send(target, "OnMouseDown");
            Send(target, "OnMouseUp");
        }

        public static void Hover(GameObject target) {
            Send(target, "OnMouseOver");
        }

        public static void Leave(GameObject target) {
            Send(target, "OnMouseExit");
        }

        public static void Hit(GameObject a, GameObject b) {
            if (!Physics.ignored.Contains(Tuple.Create(a.transform.collider, b.transform.collider))) {
                Send(a, "OnCollisionEnter", new Collision(b));
                Send(b, "OnCollisionEnter", new Collision(a));
            }
        }

        private static void Frame() {
            if (nextLevel >= 0) {
                Load();
            }
            foreach (MonoBehaviour script in Scripts().Where(script => !script.started)) {
                script.started = true;
                Send(script, "Start");
            }
            foreach (MonoBehaviour script in Scripts().Where(script => script.started)) {
                Send(script, "FixedUpdate");
            }
            foreach (GameObject o in objects.ToArray()) {
                Rigidbody body = o.transform.rigidbody;
                if (body != null) {
                    body.Step();
                }
            }
            foreach (MonoBehaviour script in Scripts().Where(script => script.started)) {
                Send(script, "Update");
            }
            foreach (Routine routine in routines.ToArray()) {
                Resume(routine);
            }
            foreach (GameObject o in doomed) {
                Remove(o);
            }
            doomed.Clear();
        }

        private static void Load() {
            int index = nextLevel;
            nextLevel = -1;
            foreach (GameObject o in objects.Where(o => !o.keep).ToArray()) {
                Remove(o);
            }
            levels[index].Value();
            Wake();
            Console.WriteLine("level " + levels[index].Key + " " + index);
            foreach (MonoBehaviour script in Scripts()) {
                Send(script, "OnLevelWasLoaded", index);
            }
        }

        internal static void LoadLevel(string name) {
            nextLevel = levels.FindIndex(level => string.Equals(level.Key, name, StringComparison.OrdinalIgnoreCase));
        }

        internal static void Join(GameObject o) {
            o.live = true;
            objects.Add(o);
        }

        private static void Remove(GameObject o) {
            o.live = false;
            objects.Remove(o);
            foreach (Transform child in o.transform.children) {
                Remove(child.gameObject);
            }
        }

        internal static void Destroy(GameObject o) {
            doomed.Add(o);
        }

        private static MonoBehaviour[] Scripts() {
            return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
        }

        // Awake and Main for the scripts that have joined the level since the last call.
        internal static void Wake() {
            foreach (MonoBehaviour script in Scripts().Where(script => !script.awake)) {
                script.awake = true;
                Send(script, "Awake");
                Send(script, "Main");
            }
        }

        internal static void Broadcast(GameObject o, string method) {
            Send(o, method);
            foreach (Transform child in o.transform.children.ToArray()) {
                Broadcast(child.gameObject, method);
            }
        }

        private static void Send(GameObject o, string method, params object[] args) {
            foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray()) {
                Send(script, method, args);
            }
        }

        // Calls the script's method of that name, if it has one; an IEnumerator that it returns runs as a coroutine.
        private static void Send(MonoBehaviour script, string method, params object[] args) {
            MethodInfo called = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (called == null) {
                return;
            }
            object result = called.Invoke(script, called.GetParameters().Length == 0 ? null : args);
            IEnumerator steps = result as IEnumerator;
            if (steps != null) {
                StartCoroutine(script, steps);
            }
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps) {
            if (steps.MoveNext()) {
                routines.Add(new Routine { owner = owner, steps = steps, due = Due(steps.Current) });
            }
        }

        internal static void InvokeRepeating(MonoBehaviour owner, string method, float time, float repeatRate) {
            routines.Add(new Routine { owner = owner, method = method, due = frame + Frames(time), rate = Frames(repeatRate) });
        }

        private static void Resume(Routine routine) {
            if (!routine.owner.gameObject.live) {
                routines.Remove(routine);
            } else if (frame < routine.due) {
                return;
            } else if (routine.method != null) {
                Send(routine.owner, routine.method);
                routine.due += routine.rate;
            } else if (routine.steps.MoveNext()) {
                routine.due = Due(routine.steps.Current);
            } else {
                routines.Remove(routine);
            }
        }

        // A WaitForSeconds waits that many seconds, anything else one frame.
        private static int Due(object yielded) {
            WaitForSeconds wait = yielded as WaitForSeconds;
            // Waits count whole frames from the current one, so WaitForSeconds(0.1f) resumes 5
            // frames later, where Unity measures elapsed time; any other yielded value resumes on
            // the next frame.
            return frame + (wait != null ? Frames(wait.seconds) : 1);
        }

        private static int Frames(float seconds) {
            return (int)Math.Round(seconds / Step);
        }
    }
}
