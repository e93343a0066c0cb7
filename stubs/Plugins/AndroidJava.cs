// Stand-in for the engine's Android bridge (AndroidJavaClass/AndroidJavaObject): a device that records each call and hands back objects.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>Every call made on the device, as "Class.method(args)".</summary>
        public static readonly List<string> calls = new List<string>();
        public readonly string className;
        public readonly object[] args;

        public AndroidJavaObject(string className, params object[] args) { this.className = className; this.args = args; }

        /// <summary>An object shows as its class, with the arguments it was made with (an Intent's action).</summary>
        static string Describe(object a)
        {
            var o = a as AndroidJavaObject;
            if (o == null) return Convert.ToString(a);
            return o.args.Length == 0 ? o.className : o.className + "(" + string.Join(", ", o.args.Select(Describe).ToArray()) + ")";
        }
        void Record(string method, object[] a) { calls.Add(className + "." + method + "(" + string.Join(", ", a.Select(Describe).ToArray()) + ")"); }

        public T GetStatic<T>(string field) { Record(field, new object[0]); return (T)(object)new AndroidJavaObject(className + "." + field); }
        public void CallStatic(string method, params object[] a) { Record(method, a); }
        public void Call(string method, params object[] a) { Record(method, a); }
        /// <summary>Builder calls (putExtra, setType) hand back the same object, as the Java methods do.</summary>
        public T Call<T>(string method, params object[] a) { Record(method, a); return (T)(object)this; }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
