// Stand-in for the Java side that the engine's AndroidJavaClass bridge reaches: the Adfurikun, GameFeat and
// AstWall SDKs, Unity's player activity and the Android display. Not those: no ad is shown and no SDK answers.
// Every CallStatic and Call is recorded in StandIn.calls; only the activity and the display answer.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class JavaCall
    {
        public readonly string className;
        public readonly string methodName;
        public readonly object[] args;

        public JavaCall(string className, string methodName, object[] args)
        {
            this.className = className;
            this.methodName = methodName;
            this.args = args;
        }

        public override string ToString()
        {
            string[] texts = Array.ConvertAll(args, arg => arg is string ? "\"" + arg + "\"" : Convert.ToString(arg, CultureInfo.InvariantCulture));
            return className + "." + methodName + "(" + string.Join(", ", texts) + ")";
        }
    }

    public class AndroidJavaObject
    {
        // UnityPlayer's static currentActivity.
        internal static readonly AndroidJavaObject activity = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

        internal readonly string className;
        readonly Dictionary<string, object> fields = new Dictionary<string, object>();

        /// <summary>
        /// Only keeps the class name that calls are recorded under, where Unity's constructor
        /// creates the object on the Java side.
        /// </summary>
        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args)
        {
            StandIn.calls.Add(new JavaCall(className, methodName, args));
            switch (methodName) {
            case "getWindowManager":
                return (T)(object)new AndroidJavaObject("android.view.WindowManager");
            case "getDefaultDisplay":
                return (T)(object)new AndroidJavaObject("android.view.Display");
            case "getMetrics":
                ((AndroidJavaObject)args[0]).fields["density"] = StandIn.density;
                break;
            }
            return default(T);
        }

        /// <summary>
        /// Gives only the density that getMetrics stored, else the default of T, where Unity reads
        /// the field from the Java object.
        /// </summary>
        public T Get<T>(string fieldName)
        {
            object value;
            return fields.TryGetValue(fieldName, out value) ? (T)value : default(T);
        }

        public override string ToString()
        {
            return className;
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        public void CallStatic(string methodName, params object[] args)
        {
            StandIn.calls.Add(new JavaCall(className, methodName, args));
        }

        public T GetStatic<T>(string fieldName)
        {
            bool current = className == "com.unity3d.player.UnityPlayer" && fieldName == "currentActivity";
            return current ? (T)(object)activity : default(T);
        }
    }
}
