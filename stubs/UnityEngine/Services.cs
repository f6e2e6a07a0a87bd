// Stand-in for the Unity engine (not the engine): camera, screen, input, time, logging, settings,
// resources, sound and scene loading, as far as src/ calls them. There is no rendering and no sound
// device: renderers hold their values, and a played clip prints its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main => Host.Active().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);

        float HalfWidth => orthographicSize * Screen.width / Screen.height;

        /// <summary>Orthographic: screen pixels to world units; z is the distance from the camera.</summary>
        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (p.x / Screen.width * 2 - 1) * HalfWidth, c.y + (p.y / Screen.height * 2 - 1) * orthographicSize, c.z + p.z);
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3(((p.x - c.x) / HalfWidth + 1) / 2 * Screen.width, ((p.y - c.y) / orthographicSize + 1) / 2 * Screen.height, p.z - c.z);
        }
    }

    public static class Screen
    {
        public static int width { get; internal set; } = 1280;
        public static int height { get; internal set; } = 720;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public enum KeyCode { Escape = 27 }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>What the host set for this frame; a button is Down or Up in the frame where it changes.</summary>
    public static class Input
    {
        internal static bool mouseHeld, mouseHeldBefore, escape;
        internal static List<Touch> touches = new List<Touch>();

        public static Vector3 mousePosition { get; internal set; }
        public static int touchCount => touches.Count;
        public static Touch GetTouch(int index) => touches[index];
        public static bool GetMouseButtonDown(int button) => button == 0 && mouseHeld && !mouseHeldBefore;
        public static bool GetMouseButtonUp(int button) => button == 0 && !mouseHeld && mouseHeldBefore;
        public static bool GetKeyDown(KeyCode key) => key == KeyCode.Escape && escape;
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime => Host.FrameSeconds * timeScale;
    }

    public static class Debug
    {
        public static void Log(object message) => Host.Print(message?.ToString());
        public static void LogWarning(object message) => Host.Print("Warning: " + message);
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; } = ".";

        /// <summary>Prints and tells the host to stop.</summary>
        public static void Quit()
        {
            Host.Print("Application.Quit");
            Host.QuitRequested = true;
        }
    }

    /// <summary>Kept in a small file under Application.persistentDataPath, so a setting survives a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;
        static string File => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
            ? System.IO.File.ReadAllLines(File).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        internal static void Reset() => values = null;
        public static int GetInt(string key) => Values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) => Values[key] = value;

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            System.IO.File.WriteAllLines(File, Values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        /// <summary>Reads Resources/&lt;path&gt;.json beside the game and returns it as a template; Instantiate makes the live copy.</summary>
        public static Object Load(string path, Type systemTypeInstance) => Host.LoadPrefab(path);
    }

    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Component
    {
        public bool loop;

        /// <summary>Nothing plays here, so there is nothing to stop.</summary>
        public void Stop() { }

        /// <summary>There is no sound device: the clip's name is printed.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Host.Print("Sound: " + clip.name);
    }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
        public int sortingOrder;
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class ParticleSystem : Component
    {
        public Color startColor = Color.white;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>The scene is loaded at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Host.pendingScene = sceneName;
        public static Scene GetActiveScene() => new Scene { name = Host.sceneName };
    }
}
