/*
 * Base for the game tests: the constructor sends standard output into a buffer and reseeds the
 * random generator, and the helpers find objects and scripts by name, advance the engine, read the
 * printed lines and compare vectors within a tolerance.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one shared state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts afresh on one of the example's levels, with the game's output captured.
public abstract class GameTest {
    private readonly StringWriter output = new StringWriter();

    protected GameTest() {
        Console.SetOut(output);
        // A fixed seed gives the game the same random draws on every run.
        UnityEngine.Random.seed = 1;
    }

    protected static GameObject Find(string name) {
        return GameObject.Find(name);
    }

    protected static T Script<T>(string name) where T : Component {
        return (T)Find(name).GetComponent(typeof(T));
    }

    protected static score Score {
        get { return Script<score>("AGameMaster"); }
    }

    protected static void Wait(float seconds) {
        Engine.Advance(seconds);
    }

    protected static int Count(string name) {
        return Engine.objects.Count(o => o.name == name);
    }

    // The lines printed since the last call.
    protected string[] Said() {
        string[] lines = output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
        output.GetStringBuilder().Clear();
        return lines;
    }

    protected static void Near(Vector3 expected, Vector3 actual) {
        Vector3 off = expected - actual;
        // Passes when the summed absolute differences of the three axes are under 0.01.
        Assert.True(Math.Abs(off.x) + Math.Abs(off.y) + Math.Abs(off.z) < 0.01f, expected + " != " + actual);
    }

    protected static void Faces(Transform looker, Transform target) {
        Vector3 toTarget = target.position - looker.position;
        float length = (float)Math.Sqrt(toTarget.x * toTarget.x + toTarget.y * toTarget.y + toTarget.z * toTarget.z);
        // Compares the unit vector toward the target with the looker's forward direction.
        Near(toTarget * (1f / length), looker.rotation * Vector3.forward);
    }

    // Scene1 played for no time, then the end screen.
    protected static void EndScreen(int plusscore, int minusscore) {
        Levels.Play(1);
        Score.plusscore = plusscore;
        Score.minusscore = minusscore;
        Application.LoadLevel("PlayAgain");
        // One frame, at whose start the end screen level requested just before is loaded.
        Wait(0.02f);
    }
}
