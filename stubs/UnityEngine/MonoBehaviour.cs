// A plain stand-in for the Unity engine, not Unity: scripts, waits, time, randomness and the
// application, which reports what it opens and when it quits on standard output.
using System;
using System.Collections;

namespace UnityEngine {
    public class MonoBehaviour : Component {
        internal bool awake, started;

        public void StartCoroutine_Auto(IEnumerator routine) {
            Engine.StartCoroutine(this, routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate) {
            Engine.InvokeRepeating(this, methodName, time, repeatRate);
        }

        public static void print(object message) {
            Console.WriteLine(message);
        }
    }

    public class WaitForSeconds {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) {
            this.seconds = seconds;
        }
    }

    public static class Time {
        public static float deltaTime {
            get { return Engine.Step; }
        }
    }

    public static class Random {
        private static System.Random generator = new System.Random();

        public static int seed {
            set { generator = new System.Random(value); }
        }

        public static Quaternion rotation {
            get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); }
        }

        // The maximum is left out; bounds given high first count down from the first.
        public static int Range(int min, int max) {
            return max < min ? -Range(-min, -max) : generator.Next(min, max);
        }

        public static float Range(float min, float max) {
            return min + (float)generator.NextDouble() * (max - min);
        }
    }

    public static class Application {
        public static void LoadLevel(string name) {
            Engine.LoadLevel(name);
        }

        public static void OpenURL(string url) {
            Console.WriteLine("url " + url);
        }

        public static void Quit() {
            Console.WriteLine("quit");
            Engine.quit = true;
        }
    }
}
