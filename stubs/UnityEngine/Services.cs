// Stand-in for the Unity engine's services that the game's scripts call: time, input, stored
// preferences, audio, application and log, with the physics' messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float deltaTime => Engine.FrameLength * timeScale;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>The host presses a key: it is down during the next frame.</summary>
        public static void Press(KeyCode key) => pressed.Add(key);

        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    }

    /// <summary>Kept in a plain file, one "type:key" and its value a line, so they outlive the program.</summary>
    public static class PlayerPrefs
    {
        static string file;
        static Dictionary<string, string> values = new Dictionary<string, string>();

        public static string path
        {
            set
            {
                file = value;
                values = File.Exists(value) ? File.ReadAllLines(value).Select(l => l.Split('\t', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
            }
        }

        public static int GetInt(string key) => values.TryGetValue("int:" + key, out var value) ? int.Parse(value) : 0;

        public static void SetInt(string key, int value) => Set("int:" + key, value.ToString());

        public static string GetString(string key) => values.GetValueOrDefault("string:" + key, "");

        public static void SetString(string key, string value) => Set("string:" + key, value);

        static void Set(string key, string value)
        {
            values[key] = value;
            if (file != null)
                File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class AudioSource : Component
    {
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("AudioSource: " + gameObject.name + " plays");
        }
    }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends after the frame in which it was set.</summary>
        public static bool hasQuit;

        public static void OpenURL(string url) => Console.WriteLine("Application.OpenURL: " + url);

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            hasQuit = true;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);

        public static void LogError(object message) => Console.WriteLine("Error: " + message);
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }
}
