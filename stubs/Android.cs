// Stand-in for the Android device behind Unity's Java bridge, with just the calls the scripts make:
// the current activity, its package manager, which knows the apps installed from the store, and
// toasts printed to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class AndroidJavaObject : IDisposable {
        internal static readonly HashSet<string> installed = new HashSet<string>();
        string text;

        public AndroidJavaObject(string className) {
        }

        public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject("android.app.Activity");

        // android.widget.Toast.makeText(context, text, duration)
        public T CallStatic<T>(string methodName, params object[] args) => (T)(object)new AndroidJavaObject("android.widget.Toast") { text = (string)args[1] };

        public T Call<T>(string methodName, params object[] args) {
            if (methodName == "getPackageManager")
                return (T)(object)new AndroidJavaObject("android.content.pm.PackageManager");
            return installed.Contains((string)args[0]) ? (T)(object)new AndroidJavaObject("android.content.Intent") : default;
        }

        public void Call(string methodName, params object[] args) {
            Console.WriteLine("Toast: " + text);
        }

        public void Dispose() {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) : base(className) {
        }
    }
}
