// Stand-in for the Unity engine's static services: Time, Random, Debug, PlayerPrefs, Application, Screen, Input, Handheld, WWW.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get { return Engine.FrameStep; } }
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        static int seed_;
        public static int seed { get { return seed_; } set { seed_ = value; rng = new System.Random(value); } }
        /// <summary>Max excluded, as the engine's integer Range.</summary>
        public static int Range(int min, int max) { return max <= min ? min : rng.Next(min, max); }
    }

    public static class Debug
    {
        public static void Log(object message) { Engine.Write("Log", message); }
        public static void LogWarning(object message) { Engine.Write("Warning", message); }
        public static void LogError(object message) { Engine.Write("Error", message); }
        public static void LogException(Exception e) { Engine.Write("Error", e); }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live only in memory for the run, unlike Unity, which saves PlayerPrefs to the
        /// device.
        /// </summary>
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static bool HasKey(string key) { return values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void SetString(string key, string value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, WP8Player }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string loadedLevelName { get; internal set; }
        /// <summary>Every URL handed to the device's browser, for the host to read.</summary>
        public static readonly List<string> openedURLs = new List<string>();
        /// <summary>
        /// loadedLevelName changes at once, unlike Unity, where it changes only after the new level
        /// has loaded at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name) { loadedLevelName = name; Engine.pendingLevel = name; Debug.Log("LoadLevel " + name); }
        public static void OpenURL(string url) { openedURLs.Add(url); }
    }

    public static class Screen
    {
        public static int width = 640;
        public static int height = 960;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public Vector2 deltaPosition;
        public TouchPhase phase;
        public int tapCount;
    }

    public struct AccelerationEvent
    {
        public Vector3 acceleration;
        public float deltaTime;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static Touch[] touches = new Touch[0];
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>One event a frame while the accelerometer reads a tilt; none while it reads zero, as on a desktop.</summary>
        public static int accelerationEventCount { get { return acceleration == Vector3.zero ? 0 : 1; } }
        public static AccelerationEvent GetAccelerationEvent(int index)
        {
            if (index >= accelerationEventCount) throw new IndexOutOfRangeException();
            return new AccelerationEvent { acceleration = acceleration, deltaTime = Time.deltaTime };
        }
    }

    public static class Handheld
    {
        public static bool activityIndicatorOn { get; private set; }
        public static void StartActivityIndicator() { activityIndicatorOn = true; }
        public static void StopActivityIndicator() { activityIndicatorOn = false; }
    }

    public sealed class WWWForm
    {
        internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
        public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
        public void AddField(string fieldName, int value) { AddField(fieldName, value.ToString()); }
        internal byte[] data
        {
            get
            {
                var parts = new List<string>();
                foreach (var f in fields) parts.Add(Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value));
                return Encoding.UTF8.GetBytes(string.Join("&", parts.ToArray()));
            }
        }
    }

    /// <summary>Real HTTP through the BCL (so http_proxy applies); the request completes before the constructor returns.</summary>
    public sealed class WWW : IDisposable
    {
        public string url { get; private set; }
        public string text { get; private set; }
        public string error { get; private set; }
        public bool isDone { get { return true; } }

        public WWW(string url, WWWForm form)
        {
            this.url = url;
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                if (form != null)
                {
                    var body = form.data;
                    request.Method = "POST";
                    request.ContentType = "application/x-www-form-urlencoded";
                    using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                }
                using (var response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    text = reader.ReadToEnd();
            }
            catch (WebException e)
            {
                error = e.Message;
                text = "";
            }
        }
        public static string EscapeURL(string s) { return Uri.EscapeDataString(s ?? ""); }
        public void Dispose() { }
    }
}
