// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.EventSystems,
// UnityEngine.SceneManagement, UnityEngine.WP8): only the members that the scripts under src/ call.
// Unity is not rebuilt: sounds, vibration, scene loads and logs are printed, assets are blank placeholders.
using System;
using System.Collections;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class MonoBehaviour
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Player.StartCoroutine(routine);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            Player.invokes.Add(new Player.Invoke { script = this, method = method, due = Player.now + Player.Milliseconds(time), interval = Player.Milliseconds(repeatRate) });
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        // as in Unity, only an active object of the current scene is found
        public static GameObject Find(string name)
        {
            foreach (object o in Player.objects.Values)
            {
                if (o is GameObject g && g.name == name && g.activeSelf)
                {
                    return g;
                }
            }
            return null;
        }
    }

    public class Sprite : Object { }

    public class AudioClip : Object
    {
        public float length = 3f; // a placeholder clip lasts a few seconds of player time
    }

    public class AudioSource : Object
    {
        long playingUntil;

        public bool isPlaying
        {
            get { return Player.now < playingUntil; }
        }

        // the clip the scene gives this source: a placeholder named after it
        public void Play()
        {
            PlayOneShot(Resources.Load<AudioClip>(name));
        }

        public void PlayOneShot(AudioClip clip)
        {
            playingUntil = Player.now + Player.Milliseconds(clip.length);
            Player.Print("♪ " + name + " plays " + clip.name);
        }

        public void Stop()
        {
            playingUntil = 0;
            Player.Print("♪ " + name + " stops");
        }
    }

    public class Animator : Object
    {
        public bool enabled = true;
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object, new()
        {
            // Unity's Resources.Load gives null when no asset is at the path. This stub always
            // returns a new blank object named after the path.
            return new T { name = path };
        }
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "BTS Messenger");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void LoadLevel(string name)
        {
            Player.pending = name;
        }
    }

    public static class Handheld
    {
        public static void Vibrate()
        {
            Player.Print("~ vibrate");
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Player.Print("[log] " + message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public struct Color
    {
        /// <summary>
        /// The channels are ignored here, unlike Unity's Color, which stores r, g and b and sets
        /// alpha to 1.
        /// </summary>
        public Color(float r, float g, float b) { }
    }
}

namespace UnityEngine.UI
{
    public class Text : Object
    {
        public string text = string.Empty;
    }

    public class Image : Object
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// Unity's EventSystem.current is null when the scene has no event system. This one always
        /// exists, and in the shown code only Player.Tap sets its selected object.
        /// </summary>
        public static readonly EventSystem current = new EventSystem();

        public GameObject currentSelectedGameObject;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Application.LoadLevel(sceneName);
        }
    }
}

namespace UnityEngine.WP8 { }
