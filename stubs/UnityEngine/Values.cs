// Plain stand-in for the Unity engine, not the engine: values, settings, resources and the UI.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public struct Vector3 {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static float Distance(Vector3 a, Vector3 b) =>
            MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
            t = Mathf.Clamp01(t);
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }
    }

    public struct Color {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        /// <summary>
        /// Unity's Color.yellow is (1, 0.92, 0.016, 1); this stub gives (1, 1, 0, 1).
        /// </summary>
        public static Color yellow => new Color(1, 1, 0, 1);
    }

    public struct Rect {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public static class Mathf {
        public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    public static class Screen {
        /// <summary>
        /// These are fixed at 1280 × 720 and can be assigned here; in Unity they report the real
        /// screen and are read-only.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    // Nothing is drawn: there is no renderer.
    public static class GUI {
        public static Color color = Color.white;
        public static int depth;
        public static void DrawTexture(Rect position, Texture2D image) { }
    }

    public class Texture2D : Object { }
    public class Sprite : Object { }

    public class WaitForSeconds {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    // Kept in memory for the run.
    public static class PlayerPrefs {
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);
        public static void SetInt(string key, int value) { values[key] = value; }
    }

    public class TextAsset : Object {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public static class Resources {
        // Reads <path>.txt from the Resources folder beside the running program.
        public static Object Load(string path) {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            return File.Exists(file) ? new TextAsset(File.ReadAllText(file)) : null;
        }
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }
}

namespace UnityEngine.UI {
    public class Text : Behaviour {
        public string text;
        public Color color = Color.white;
    }

    public class Image : Behaviour {
        public Sprite sprite;
        // There is no layout to resize.
        public void SetNativeSize() { }
    }

    public class Button : Behaviour { }
}

namespace UnityEngine.SceneManagement {
    public static class SceneManager {
        // No scene is loaded; the live behaviours are told, as after a load.
        public static void LoadScene(int sceneBuildIndex) {
            foreach (var behaviour in Engine.Live()) behaviour.Send("OnLevelWasLoaded", sceneBuildIndex);
        }
    }
}
