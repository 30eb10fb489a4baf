// Stand-in for Unity's engine (UnityEngine): time, levels, screen, saved settings, logging and the WWW downloads.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
    public static class Time
    {
        public static float time, deltaTime, unscaledDeltaTime, fixedTime;
        public static float timeScale = 1;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount;
        internal static float frameTime, fixedAccum;
        internal static void Reset() { time = deltaTime = unscaledDeltaTime = fixedTime = frameTime = fixedAccum = 0; timeScale = 1; frameCount = 0; }
    }

    public static class Application
    {
        public static string loadedLevelName;
        public static int loadedLevel;
        /// <summary>Loads the level at the end of this frame, as Unity does.</summary>
        public static void LoadLevel(string name) { World.pendingLevel = name; }
        public static void LoadLevel(int index) { World.pendingLevel = World.builders.Keys.ElementAt(index); }
        public static bool quit;
        public static void Quit() { quit = true; }
    }

    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

    public static class Screen
    {
        /// <summary>
        /// These are fixed values that nothing in this stub updates; Unity reports the real size
        /// and orientation of the window or device.
        /// </summary>
        public static int width = 800, height = 480;
        public static ScreenOrientation orientation = ScreenOrientation.Unknown;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> prefs = new Dictionary<string, object>();
        public static int GetInt(string key) { return GetInt(key, 0); }
        /// <summary>
        /// Values live only in this in-memory dictionary and are lost when the process ends, unlike
        /// Unity, which saves them to disk. A key stored under another type would make the cast
        /// throw.
        /// </summary>
        public static int GetInt(string key, int defaultValue) { object v; return prefs.TryGetValue(key, out v) ? (int)v : defaultValue; }
        public static void SetInt(string key, int value) { prefs[key] = value; }
        public static void DeleteAll() { prefs.Clear(); }
    }

    public static class Debug
    {
        /// <summary>What was logged, for the host to read.</summary>
        public static List<string> log = new List<string>();
        public static void Log(object message) { Write("Log", message); }
        public static void LogWarning(object message) { Write("Warning", message); }
        public static void LogError(object message) { Write("Error", message); }
        public static void LogException(Exception e) { Write("Exception", e); }
        static void Write(string kind, object message)
        {
            log.Add(kind + ": " + message);
            if (Environment.GetEnvironmentVariable("UNITY_LOG") != null) Console.Error.WriteLine(kind + ": " + message);
        }
        /// <summary>
        /// The draw calls do nothing in this stub; Unity draws the line in the Scene view, and in
        /// the Game view when gizmos are on.
        /// </summary>
        public static void DrawRay(Vector3 start, Vector3 dir) { }
        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end) { }
    }

    public class WWWForm
    {
        internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
        public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
    }

    /// <summary>
    /// A real HTTP request to the server named by the GAMESERVER_URL setting (on this machine), keeping the URL's path.
    /// With no setting or no answer, text is empty, as when offline.
    /// </summary>
    public class WWW
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) };
        public string url, text = "", error;
        public bool isDone = true;

        public WWW(string url) : this(url, null) { }
        public WWW(string url, WWWForm form)
        {
            this.url = url;
            string server = Environment.GetEnvironmentVariable("GAMESERVER_URL");
            if (string.IsNullOrEmpty(server)) { error = "no server"; return; }
            string target = server.TrimEnd('/') + new Uri(url).PathAndQuery;
            try
            {
                HttpResponseMessage r = form == null ? client.GetAsync(target).Result
                    : client.PostAsync(target, new FormUrlEncodedContent(form.fields)).Result;
                text = r.Content.ReadAsStringAsync().Result;
                if (!r.IsSuccessStatusCode) error = ((int)r.StatusCode).ToString();
            }
            catch (Exception e) { error = e.GetBaseException().Message; text = ""; }
        }
        public void Dispose() { } // the request is done in the constructor and holds nothing afterwards
    }
}
