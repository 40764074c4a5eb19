using UnityEngine;
using System;

/// <summary>
/// Its methods drop every message, so installing it silences Unity's logger.
/// </summary>
public class UnityLoggerHandler : ILogHandler {

    static UnityLoggerHandler _inst = null;

    public static void enable(bool bEnable)
    {
        if(_inst == null)
        {
            _inst = new UnityLoggerHandler();
        }
        // Only false installs the silent handler; true changes nothing.
        if (!bEnable)
        {
            Debug.unityLogger.logHandler = bEnable?null:_inst;
        }  
    }

    public void LogException(Exception exception, UnityEngine.Object context) {
    }

    public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
    {
    }
}
