// Stand-in for Unity's assets and services: Resources (reads the Resources/ folder beside the
// program: .png gives a Texture, .mat a Material), Texture, Material, AudioClip, PlayerPrefs (kept
// for the run, saved to a file under Application.persistentDataPath), Application, Debug,
// LayerMask, KeyCode, RuntimePlatform and UnityException.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Material : Object
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public Texture mainTexture;
        public int renderQueue = 2000;

        internal Material(string name)
        {
            this.name = name;
        }

        public Material(Material source)
        {
            name = source.name;
            mainTexture = source.mainTexture;
            renderQueue = source.renderQueue;
            floats = new Dictionary<string, float>(source.floats);
        }

        public void SetFloat(string propertyName, float value)
        {
            floats[propertyName] = value;
        }

        public float GetFloat(string propertyName)
        {
            return floats.TryGetValue(propertyName, out float value) ? value : 0f;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; private set; }

        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            // Only the name and length are kept here. The channels and stream arguments are
            // ignored, and the clip holds no sample data, unlike a clip Unity creates.
            AudioClip clip = new AudioClip();
            clip.name = name;
            clip.length = (float)lengthSamples / frequency;
            return clip;
        }
    }

    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        static string Root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }

        static string Extension(Type type)
        {
            if (typeof(Texture).IsAssignableFrom(type))
                return ".png";
            if (typeof(Material).IsAssignableFrom(type))
                return ".mat";
            return null;
        }

        /// <summary>The asset at the path (no extension), the same object on every call; null when
        /// there is none.</summary>
        public static T Load<T>(string path) where T : Object
        {
            // Only Texture and Material load here. Any other type, such as AudioClip, gives null
            // in this stub, whereas Unity's Resources.Load loads any asset type from the project's
            // Resources folders.
            string extension = Extension(typeof(T));
            if (extension == null)
                return null;
            string file = Path.Combine(Root, path + extension);
            if (loaded.TryGetValue(file, out Object asset))
                return (T)asset;
            if (!File.Exists(file))
                return null;
            if (extension == ".png")
            {
                byte[] header = new byte[24];
                using (FileStream stream = File.OpenRead(file))
                    stream.Read(header, 0, header.Length);
                // Only the width and height are read from the PNG header. No pixels are loaded,
                // unlike Unity, whose texture holds the image itself.
                asset = new Texture
                {
                    name = Path.GetFileNameWithoutExtension(file),
                    width = (header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19],
                    height = (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23]
                };
            }
            else
                asset = new Material(Path.GetFileNameWithoutExtension(file));
            loaded[file] = asset;
            return (T)asset;
        }

        /// <summary>Every asset of the type in the folder and below, by file name.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            string extension = Extension(typeof(T));
            string folder = Path.Combine(Root, path);
            List<T> assets = new List<T>();
            if (extension == null || !Directory.Exists(folder))
                return assets.ToArray();
            List<string> files = new List<string>(Directory.GetFiles(folder, "*" + extension, SearchOption.AllDirectories));
            files.Sort(StringComparer.Ordinal);
            foreach (string file in files)
            {
                string relative = Path.GetRelativePath(Root, file);
                assets.Add(Load<T>(relative.Substring(0, relative.Length - extension.Length)));
            }
            return assets.ToArray();
        }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;

        static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null)
                    return values;
                values = new Dictionary<string, object>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath))
                    {
                        string[] parts = line.Split('\t');
                        string key = Uri.UnescapeDataString(parts[1]), text = Uri.UnescapeDataString(parts[2]);
                        if (parts[0] == "int")
                            values[key] = int.Parse(text);
                        else if (parts[0] == "float")
                            values[key] = float.Parse(text, System.Globalization.CultureInfo.InvariantCulture);
                        else
                            values[key] = text;
                    }
                return values;
            }
        }

        internal static void Reload()
        {
            values = null;
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out object v) && v is int ? (int)v : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values[key] = value;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out object v) && v is string ? (string)v : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            if (File.Exists(FilePath))
                File.Delete(FilePath);
        }

        public static void Save()
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, object> pair in Values)
            {
                string type = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
                string text = pair.Value is float ? ((float)pair.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) : pair.Value.ToString();
                lines.Add(type + "\t" + Uri.EscapeDataString(pair.Key) + "\t" + Uri.EscapeDataString(text));
            }
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, lines);
        }
    }

    public enum RuntimePlatform
    {
        OSXPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        internal static string dataFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "DressUp");

        public static string persistentDataPath
        {
            get { return dataFolder; }
        }

        public static RuntimePlatform platform
        {
            // Always LinuxPlayer in this stub, whatever machine runs it, unlike Unity, which
            // reports the platform actually running.
            get { return RuntimePlatform.LinuxPlayer; }
        }

        /// <summary>The level last asked for; scenes are not part of this build, so nothing else
        /// is loaded.</summary>
        public static string loadedLevelName { get; private set; }

        public static void LoadLevel(string name)
        {
            // The name is only recorded and logged. Unlike Unity, no scene is loaded, so the
            // current objects stay as they are.
            loadedLevelName = name;
            Debug.Log("LoadLevel: " + name);
        }

        public static void OpenURL(string url)
        {
            // Only logs the address here, whereas Unity opens it in the system's browser.
            Debug.Log("OpenURL: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    public struct LayerMask
    {
        /// <summary>
        /// A fixed table of Unity's built-in layers. Unity also knows the layers the project
        /// defines, which here give -1.
        /// </summary>
        internal static readonly Dictionary<string, int> layers = new Dictionary<string, int>
        {
            { "Default", 0 }, { "TransparentFX", 1 }, { "Ignore Raycast", 2 }, { "Water", 4 }, { "UI", 5 }
        };

        /// <summary>The layer's index, or -1 for a name the project does not have.</summary>
        public static int NameToLayer(string layerName)
        {
            return layers.TryGetValue(layerName, out int index) ? index : -1;
        }
    }

    public enum KeyCode
    {
        None = 0,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    public class UnityException : Exception
    {
        public UnityException(string message) : base(message)
        {
        }
    }
}
