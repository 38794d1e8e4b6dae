// Stand-in for Unity's Java bridge (UnityEngine.AndroidJavaObject, AndroidJavaClass): not Unity, only the
// members the game's code calls. This host runs no Android and no Java. The bridge answers as an Android
// device without Google Play services would, for the few Java members the game asks about:
//   com.unity3d.player.UnityPlayer.currentActivity                  -> the activity
//   com.google.android.gms.common.GoogleApiAvailability.getInstance() -> the availability checker
//   GoogleApiAvailability.isGooglePlayServicesAvailable(activity)   -> 1 (ConnectionResult.SERVICE_MISSING)
// Any other member is missing (throws, as a Java call to a missing member does).
using System;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        internal const string UnityPlayer = "com.unity3d.player.UnityPlayer";
        internal const string GoogleApiAvailability = "com.google.android.gms.common.GoogleApiAvailability";
        const int ServiceMissing = 1;

        internal readonly string m_className;

        internal AndroidJavaObject(string className, bool unused) { m_className = className; }

        public T Call<T>(string methodName, params object[] args)
        {
            if (m_className == GoogleApiAvailability && methodName == "isGooglePlayServicesAvailable" && args.Length == 1)
                return Answer<T>(ServiceMissing);
            throw Missing(methodName);
        }

        internal static T Answer<T>(object value)
        {
            if (value is T t) return t;
            return (T)Convert.ChangeType(value, typeof(T));
        }

        internal Exception Missing(string member)
        {
            return new InvalidOperationException("java.lang.NoSuchMethodError: no member '" + member + "' in class " + m_className + " on this host (no Android runtime)");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className, false) { }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (m_className == GoogleApiAvailability && methodName == "getInstance" && args.Length == 0)
                return Answer<T>(new AndroidJavaObject(GoogleApiAvailability, false));
            throw Missing(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            if (m_className == UnityPlayer && fieldName == "currentActivity")
                return Answer<T>(new AndroidJavaObject("android.app.Activity", false));
            throw Missing(fieldName);
        }
    }
}
