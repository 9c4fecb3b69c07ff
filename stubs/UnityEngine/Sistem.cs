// Stand-in for the Unity engine's services: time, screen, input set by the host, immediate-mode GUI
// kept for the host to read and press, Debug, Application, PlayerPrefs kept in a file, coroutine
// waits, and the Android activity, which is not rebuilt: each call to it is printed as one line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float timeScale = 1f;

        internal static void Resetuj() { time = deltaTime = realtimeSinceStartup = 0; timeScale = 1; }

        internal static void Napreduj(float dt)
        {
            realtimeSinceStartup += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// Starts at 1280 by 720 and follows no real screen, where Unity reports the actual screen
        /// size.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public enum KeyCode { None = 0, Escape = 27 }

    /// <summary>The host sets the mouse and keys for the next frame; a press lasts one frame.</summary>
    public static class Input
    {
        static bool dole, drzi;
        static KeyCode taster;

        public static Vector3 mousePosition { get; private set; }
        /// <summary>
        /// Always 0 here, where Unity counts the current touches, so touch input never reaches the
        /// game.
        /// </summary>
        public static int touchCount { get { return 0; } }
        /// <summary>
        /// Only button 0 can be down here, while Unity reports the other mouse buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && dole; }
        public static bool GetMouseButton(int button) { return button == 0 && drzi; }
        public static bool GetKeyDown(KeyCode key) { return key == taster; }

        public static void Mis(Vector3 pozicija, bool pritisnut, bool drzan)
        {
            mousePosition = pozicija;
            dole = pritisnut;
            drzi = drzan;
        }

        public static void Taster(KeyCode key) { taster = key; }
        internal static void Pusti() { dole = false; taster = KeyCode.None; }
    }

    public enum TextAnchor { UpperLeft, MiddleCenter }

    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public int fontSize;
        public bool wordWrap;
        public TextAnchor alignment;
        public GUIStyleState normal = new GUIStyleState();
    }

    public static class GUI
    {
        public class Element
        {
            public bool dugme;
            public Rect rect;
            public string tekst;
            public float providnost;
        }

        /// <summary>What OnGUI drew in the last frame.</summary>
        public static List<Element> Nacrtano { get; private set; } = new List<Element>();

        internal static void Pocni() { Nacrtano = new List<Element>(); }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            Nacrtano.Add(new Element { dugme = true, rect = position, tekst = image != null ? image.name : "" });
            Vector3 m = Input.mousePosition;
            return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Nacrtano.Add(new Element { rect = position, tekst = text, providnost = style.normal.textColor.a });
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Motor.Ispis(message == null ? "Null" : message.ToString()); }
        /// <summary>
        /// Prints the same line as Log, where Unity logs it as an error.
        /// </summary>
        public static void LogError(object message) { Log(message); }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        public static string persistentDataPath = "";
        /// <summary>
        /// Always false, though Unity returns true when running in the editor.
        /// </summary>
        public static bool isEditor { get { return false; } }

        public static NetworkReachability internetReachability
        {
            get
            {
                bool mreza = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback);
                return mreza ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            }
        }

        /// <summary>
        /// Prints the address instead of opening it as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Motor.Ispis("URL: " + url); }
        public static void Quit() { Motor.Ispis("Quit"); Motor.Zavrseno = true; }

        /// <summary>Loads a registered scene at the end of the frame: objects go, statics stay.</summary>
        public static void LoadLevel(string name)
        {
            if (Motor.ImaScenu(name)) Motor.ZakaziScenu(name);
            else Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }
    }

    /// <summary>Kept in a file in persistentDataPath, written on each change.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> vrednosti = new Dictionary<string, JsonElement>();

        static string Fajl { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        internal static void Ucitaj()
        {
            vrednosti = File.Exists(Fajl)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(Fajl))
                : new Dictionary<string, JsonElement>();
        }

        static void Postavi(string key, object value)
        {
            vrednosti[key] = JsonSerializer.SerializeToElement(value);
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(Fajl, JsonSerializer.Serialize(vrednosti));
        }

        public static bool HasKey(string key) { return vrednosti.ContainsKey(key); }
        public static void SetInt(string key, int value) { Postavi(key, value); }
        public static void SetString(string key, string value) { Postavi(key, value); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static string GetString(string key) { return GetString(key, ""); }

        public static int GetInt(string key, int defaultValue)
        {
            return vrednosti.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetInt32() : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return vrednosti.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }
    }

    public class YieldInstruction { }

    public class WaitForSeconds : YieldInstruction
    {
        internal readonly float sekunde;
        public WaitForSeconds(float seconds) { sekunde = seconds; }
    }

    public class WaitForEndOfFrame : YieldInstruction { }

    public class WaitForFixedUpdate : YieldInstruction { }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) { }

        public void Call(string methodName, params object[] args)
        {
            Motor.Ispis("Android: " + methodName + "(" + string.Join(", ", args) + ")");
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Call(methodName, args);
            // Gives default(T), so null or zero, where Unity returns what the Java method
            // returned.
            return default(T);
        }

        public T GetStatic<T>(string fieldName)
        {
            // Any field that is not an AndroidJavaObject reads as default(T), where Unity reads
            // the Java field.
            return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
        }

        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The namespace only: MenuKontroler names it and calls nothing in it.</summary>
    internal static class Prazno { }
}
