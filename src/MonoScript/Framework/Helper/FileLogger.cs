/*
 * Static front that forwards log, submit and teardown calls to one shared ThreadLog instance. init
 * must run first. Until then, and after destroy, every call returns without doing anything.
 */
using UnityEngine;
using Sylania;

namespace MonoScript.Framework.Helper
{
    public class FileLogger
    {

        static Assets.sources.Framework.Helper.FileLog.ThreadLog s_threadLog;

        public static void init()
        {
            s_threadLog = new Assets.sources.Framework.Helper.FileLog.ThreadLog();
            s_threadLog.init();
        }

        public static void destroy()
        {
            if (null == s_threadLog)
                return;

            s_threadLog.destroy();
            s_threadLog = null;
        }

        /// <summary>
        /// Takes the same arguments as Unity's log callback: condition, stack trace and log type.
        /// </summary>
        public static void log(string condition, string stackTrace, LogType type)
        {
            if (null == s_threadLog)
                return;

            s_threadLog.log(condition, stackTrace, type);
        }

        public static void sumbLogFile()
        {
            if (null == s_threadLog)
                return;

            s_threadLog.sumbLogFile();
        }
    }

}
