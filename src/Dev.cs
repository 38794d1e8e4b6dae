/*
 * Static wrappers that forward messages to Unity's Debug class at info, warning and error level.
 * The Format variants pass the format string and argument array through unchanged, and the
 * Condition variants log only when their flag is true.
 */
using UnityEngine;

public sealed class Dev
{
    public static void DebugBreak()
    {
    }
    public static void Assert(bool condition)
    {
        DebugBreak();
    }
    public static void Assert(bool condition, string message)
    {
        DebugBreak();
    }
    public static void AssertFormat(bool condition, string format, params object[] args)
    {
        DebugBreak();
    }
    public static void Log(object message)
    {
        Debug.Log(message);
    }
    public static void LogError(object message)
    {
        Debug.LogError(message);
    }
    public static void LogErrorFormat(string format, params object[] args)
    {
        Debug.LogErrorFormat(format, args);
    }
    public static void LogFormat(string format, params object[] args)
    {
        Debug.LogFormat(format, args);
    }
    public static void LogWarning(object message)
    {
        Debug.LogWarning(message);
    }
    public static void LogWarningFormat(string format, params object[] args)
    {
        Debug.LogWarningFormat(format, args);
    }
    /// <summary>
    /// A false condition writes nothing; a true one logs the message as a Unity warning, the same
    /// as LogWarning.
    /// </summary>
    public static void ConditionLogWarning(bool condition, object message)
    {
        if(condition)
            Debug.LogWarning(message);
    }
    /// <summary>
    /// Same rule as ConditionLogWarning for the formatted variant; when condition is false, Debug
    /// is not called, so the format string is never formatted.
    /// </summary>
    public static void ConditionLogWarningFormat(bool condition, string format, params object[] args)
    {
        if (condition)
            Debug.LogWarningFormat(format, args);
    }
}
