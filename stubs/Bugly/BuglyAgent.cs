// Stand-in for the Bugly crash-report agent (BuglyAgent): nothing is sent; PrintLog writes the formatted line to
// the Unity log at the matching level.
using UnityEngine;

public enum LogSeverity
{
    Log,
    LogDebug,
    LogInfo,
    LogWarning,
    LogAssert,
    LogError,
    LogException
}

public sealed class BuglyAgent
{
    public static void PrintLog(LogSeverity level, string format, params object[] args)
    {
        string msg = "[Bugly] " + (args == null || args.Length == 0 ? format : string.Format(format, args));
        if (level >= LogSeverity.LogError)
        {
            Debug.LogError(msg);
        }
        else if (level >= LogSeverity.LogWarning)
        {
            Debug.LogWarning(msg);
        }
        else
        {
            Debug.Log(msg);
        }
    }
}
