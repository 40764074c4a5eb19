/*
 * Silences Unity logging by swapping in a handler whose methods drop every message, and restores
 * the earlier handler on request.
 */
using UnityEngine;
using System;

public class UnityLoggerHandler : ILogHandler {

    static UnityLoggerHandler _inst = null;
    static ILogHandler _prevHandler = null;

    public static void enable(bool bEnable)
    {
        if(_inst == null)
        {
            _inst = new UnityLoggerHandler();
        }
        // False keeps the handler it replaces and installs the silent one; true puts that one back.
        if (Debug.unityLogger.logHandler != _inst)
        {
            if (bEnable)
            {
                // Enabling while the silent handler is not installed changes nothing.
                return;
            }
            // The previous handler is saved only when swapping from another handler, so calling
            // enable(false) twice keeps the first one saved.
            _prevHandler = Debug.unityLogger.logHandler;
        }
        Debug.unityLogger.logHandler = bEnable?_prevHandler:_inst;
    }

    public void LogException(Exception exception, UnityEngine.Object context) {
    }

    public void LogFormat(LogType logType, UnityEngine.Object context, string format, params object[] args)
    {
    }
}
