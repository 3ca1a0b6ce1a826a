// Stand-in for the Unity engine, not the engine itself: sound, on-screen text and GUI, and saved
// preferences. A sound is a line "sound NAME"; the GUI of the last frame is kept in GUI.shown.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public float volume = 1, pitch = 1;

        public void Play() { PlayOneShot(clip); }

        public void PlayOneShot(AudioClip sound)
        {
            if (AudioListener.volume > 0) System.Console.WriteLine("sound " + sound.name);
        }
    }

    public class GUISkin : Object { }

    public class GUIText : Behaviour
    {
        public string text;
        public Color color;
    }

    public static class GUI
    {
        public static GUISkin skin;
        public static List<string> shown = new List<string>();
        // The label of the button that is clicked in the next frame.
        public static string click;

        public static void Label(Rect position, string text) { shown.Add("[label] " + text); }

        public static bool Button(Rect position, string text)
        {
            shown.Add("[button] " + text);
            if (text != click) return false;
            click = null;
            return true;
        }
    }

    // A text file of key=value lines, read on first use and written by Save.
    public static class PlayerPrefs
    {
        static string file = "playerprefs.txt";
        static Dictionary<string, string> values;

        public static string path
        {
            get { return file; }
            set { file = value; values = null; }
        }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(file))
                {
                    foreach (string line in File.ReadAllLines(file)) values[line.Split('=')[0]] = line.Split('=')[1];
                }
                return values;
            }
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key) { return int.Parse(Values[key]); }
        public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
        public static void Save() { File.WriteAllLines(file, Values.Select(v => v.Key + "=" + v.Value)); }
    }
}

namespace UnityEngine.UI { }
