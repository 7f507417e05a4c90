// The start: loads the Intro and plays the game from commands on standard input, one a line
// (see README.md), until the input ends or the game quits. An optional argument seeds the randomness.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program {
    public static void Main(string[] args) {
        if (args.Length > 0) {
            // One seed gives one sequence of random values for the same commands. An argument that
            // is not an integer makes int.Parse throw.
            UnityEngine.Random.seed = int.Parse(args[0]);
        }
        Levels.Play(0);
        string line;
        // Engine.quit is tested before each read, so no line is read after the game quits.
        while (!Engine.quit && (line = Console.ReadLine()) != null) {
            Run(line);
        }
    }

    private static void Run(string line) {
        // Runs of spaces are dropped, and an empty line gives the command "" and is reported as
        // unknown.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string command = words.Length > 0 ? words[0] : "";
        float seconds;
        // wait needs exactly one number, read in invariant culture; any other form of wait is
        // reported as unknown.
        if (command == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
            Engine.Advance(seconds);
            return;
        }
        bool hit = command == "hit";
        // Accepted are click, hover, leave or show with a name and an optional count, and hit with
        // two names; "hit a" is unknown.
        if (!new[] { "click", "hover", "leave", "hit", "show" }.Contains(command) || words.Length < 2 || words.Length > 3 || hit && words.Length < 3) {
            Console.WriteLine("unknown command: " + line);
            return;
        }
        // For hit the third word names the other object, so both are taken as the first of their
        // names.
        GameObject target = Live(words[1], hit || words.Length < 3 ? "1" : words[2]);
        GameObject other = hit ? Live(words[2], "1") : target;
        if (target == null || other == null) {
            Console.WriteLine("no live object: " + string.Join(" ", words.Skip(1)));
        } else if (command == "click") {
            Engine.Click(target);
        } else if (command == "hover") {
            Engine.Hover(target);
        } else if (command == "leave") {
            Engine.Leave(target);
        } else if (hit) {
            Engine.Hit(target, other);
        } else {
            Show(target);
        }
    }

    // The nth live object of that name, counted from 1.
    private static GameObject Live(string name, string nth) {
        int n;
        // n must be a positive integer. "0", "x" or a count past the matches give null, which is
        // reported as no live object.
        return int.TryParse(nth, out n) && n > 0 ? Engine.objects.Where(o => o.name == name).ElementAtOrDefault(n - 1) : null;
    }

    private static void Show(GameObject shown) {
        Transform t = shown.transform;
        string line = shown.name + " position " + t.position + " rotation " + t.rotation.eulerAngles + " scale " + t.localScale;
        // Reading material makes the renderer's own copy if it had none, so showing can split it
        // from a shared material.
        if (shown.renderer != null) {
            line += " color " + shown.renderer.material.color;
        }
        GUITexture texture = (GUITexture)shown.GetComponent(typeof(GUITexture));
        if (texture != null) {
            line += " color " + texture.color;
        }
        if (t.guiText != null) {
            line += " color " + t.guiText.color + " text \"" + t.guiText.text.Replace("\n", "\\n") + "\"";
        }
        if (t.rigidbody != null) {
            line += " useGravity " + t.rigidbody.useGravity + " isKinematic " + t.rigidbody.isKinematic + " velocity " + t.rigidbody.velocity;
        }
        Console.WriteLine(line);
        foreach (Component script in shown.GetComponents(typeof(MonoBehaviour))) {
            Console.WriteLine("  " + script.GetType().Name + string.Concat(script.GetType().GetFields().Select(f => " " + f.Name + "=" + Value(f.GetValue(script)))));
        }
    }

    private static string Value(object value) {
        UnityEngine.Object named = value as UnityEngine.Object;
        // null prints as null, an engine object as its name, and any other value invariantly, such
        // as 0.05 or True.
        return value == null ? "null" : named != null ? named.name : Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
