// Stand-in for the Unity engine, which is not rebuilt here: only the members the project calls,
// a frame (Update on each live behaviour) and a message from the native side (UnitySendMessage).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.Portrait;
    }

    public static class Debug
    {
        public static void LogException(Exception e)
        {
            Console.Error.WriteLine(e);
        }
    }

    public class MonoBehaviour
    {
        private static readonly List<MonoBehaviour> live = new List<MonoBehaviour>();

        public MonoBehaviour()
        {
            live.Add(this);
        }

        public static void runFrame()
        {
            sendMessage(null, "Update");
        }

        /// <summary>
        /// Calls the named method, private or not, on the behaviours of the named game object
        /// (every behaviour when null); a behaviour's game object is named as its class.
        /// </summary>
        public static void sendMessage(string gameObject, string methodName)
        {
            foreach (var behaviour in live.ToArray())
            {
                if (gameObject != null && behaviour.GetType().Name != gameObject) continue;
                var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null) method.Invoke(behaviour, null);
            }
        }
    }

    /// <summary>
    /// Reaches a class by its full name through reflection, as JNI does on Android.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        private readonly Type type;

        public AndroidJavaObject(string className)
        {
            type = Type.GetType(className, true);
            Activator.CreateInstance(type);
        }

        public void CallStatic(string methodName)
        {
            CallStatic<object>(methodName);
        }

        public T CallStatic<T>(string methodName)
        {
            var method = type.GetMethod(methodName, BindingFlags.Public | BindingFlags.Static);
            if (method == null) throw new MissingMethodException(type.FullName, methodName);
            return (T)method.Invoke(null, null);
        }

        /// <summary>Holds no native reference, so there is nothing to release.</summary>
        public void Dispose()
        {
        }
    }
}
