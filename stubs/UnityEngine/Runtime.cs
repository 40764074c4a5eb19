// Stand-in for the Unity engine (UnityEngine): runtime services (Application, Debug and the logger, JsonUtility,
// Resources, TextAsset, AsyncOperation, IMGUI's GUI and Event, the attributes). Settings that the host sets are
// plain settable statics; Resources reads files under Resources.rootPath.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsEditor;
        public static bool isEditor { get; set; } = true;
        public static string identifier { get; set; } = "com.example.game";
        public static string persistentDataPath { get; set; } = Path.Combine(Path.GetTempPath(), "unity-persistent");
        /// <summary>The last URL given to OpenURL (stand-in only).</summary>
        public static string lastOpenedURL;

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        public static void OpenURL(string url) { lastOpenedURL = url; }

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            logMessageReceivedThreaded?.Invoke(condition, stackTrace, type);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }
    }

    public enum LogType { Error = 0, Assert = 1, Warning = 2, Log = 3, Exception = 4 }

    public interface ILogHandler
    {
        void LogFormat(LogType logType, Object context, string format, params object[] args);
        void LogException(Exception exception, Object context);
    }

    public interface ILogger : ILogHandler
    {
        ILogHandler logHandler { get; set; }
    }

    public class Logger : ILogger
    {
        public Logger(ILogHandler logHandler) { this.logHandler = logHandler; }
        public ILogHandler logHandler { get; set; }

        /// <summary>
        /// Unity's Logger also has logEnabled and filterLogType and drops the messages they filter
        /// out; this stub has neither and forwards every call to the handler.
        /// </summary>
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            logHandler?.LogFormat(logType, context, format, args);
        }

        public void LogException(Exception exception, Object context) { logHandler?.LogException(exception, context); }
    }

    /// <summary>Default handler: writes "[LogType] message" to Console.Out and raises the Application log events.</summary>
    internal class DebugLogHandler : ILogHandler
    {
        public void LogFormat(LogType logType, Object context, string format, params object[] args)
        {
            string msg = args == null || args.Length == 0 ? format : string.Format(format, args);
            // Log and Warning get an empty stack trace in this stub, whereas Unity by default
            // passes the script stack trace for them as well.
            string stack = logType == LogType.Log || logType == LogType.Warning ? "" : new System.Diagnostics.StackTrace(3, true).ToString();
            Write(logType, msg, stack);
        }

        public void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "");
        }

        private static void Write(LogType type, string msg, string stack)
        {
            Console.Out.WriteLine("[" + type + "] " + msg + (type == LogType.Exception ? "\n" + stack : ""));
            Application.RaiseLog(msg, stack, type);
        }
    }

    public static class Debug
    {
        internal static readonly ILogHandler s_defaultHandler = new DebugLogHandler();
        public static ILogger unityLogger { get; } = new Logger(s_defaultHandler);

        public static void Log(object message) { unityLogger.LogFormat(LogType.Log, null, "{0}", message); }
        public static void LogWarning(object message) { unityLogger.LogFormat(LogType.Warning, null, "{0}", message); }
        public static void LogError(object message) { unityLogger.LogFormat(LogType.Error, null, "{0}", message); }
        public static void LogFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Log, null, format, args); }
        public static void LogWarningFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Warning, null, format, args); }
        public static void LogErrorFormat(string format, params object[] args) { unityLogger.LogFormat(LogType.Error, null, format, args); }
        public static void LogException(Exception exception) { unityLogger.LogException(exception, null); }
    }

    /// <summary>Public fields only, as Unity's serializer.</summary>
    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions s_options = new JsonSerializerOptions { IncludeFields = true };

        /// <summary>
        /// Unity's JsonUtility fills fields only; with these options System.Text.Json also fills
        /// public properties that have setters, so a type with such properties can load differently
        /// here.
        /// </summary>
        public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_options); }
    }

    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }

    /// <summary>The host (or a test) completes it by setting isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; set; }
        public float progress { get; set; }
    }

    public class TextAsset : Object
    {
        public TextAsset(byte[] bytes) { this.bytes = bytes; }
        public byte[] bytes { get; private set; }
        public string text { get { return Encoding.UTF8.GetString(bytes); } }
    }

    /// <summary>Loads files under rootPath (stand-in only): text and bytes become TextAssets, images Texture2Ds.</summary>
    public static class Resources
    {
        public static string rootPath = ".";
        private static readonly string[] s_textExts = { ".bytes", ".txt", ".json", ".xml" };
        private static readonly string[] s_imageExts = { ".png", ".jpg" };

        public static Object Load(string path, Type systemTypeInstance)
        {
            string file = Path.Combine(rootPath, path);
            if (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(TextAsset)))
                foreach (var ext in s_textExts)
                    if (File.Exists(file + ext)) return new TextAsset(File.ReadAllBytes(file + ext)) { name = Path.GetFileName(path) };
            if (systemTypeInstance == null || systemTypeInstance.IsAssignableFrom(typeof(Texture2D)))
                foreach (var ext in s_imageExts)
                    if (File.Exists(file + ext)) return Texture2D.FromImage(File.ReadAllBytes(file + ext), Path.GetFileName(path));
            return null;
        }

        public static Object Load(string path) { return Load(path, null); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
    }

    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

    /// <summary>The host sets Event.current before a frame; after the frame's OnGUI calls it is back to Repaint.</summary>
    public class Event
    {
        public static Event current { get; set; } = new Event();

        public EventType type { get; set; } = EventType.Repaint;
        public Vector2 mousePosition { get; set; }
        public bool isMouse
        {
            get { return type == EventType.MouseDown || type == EventType.MouseUp || type == EventType.MouseMove || type == EventType.MouseDrag; }
        }
    }

    /// <summary>IMGUI: nothing is drawn; drawnLabels holds the labels drawn in the last frame (stand-in only).</summary>
    public static class GUI
    {
        public static readonly List<(Rect position, string text, Color color, Matrix4x4 matrix)> drawnLabels =
            new List<(Rect, string, Color, Matrix4x4)>();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static Color color { get; set; } = Color.white;

        public static void Label(Rect position, string text) { drawnLabels.Add((position, text, color, matrix)); }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExecuteInEditMode : Attribute { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        /// <summary>
        /// Unity's RequireComponent also takes two or three types, kept in m_Type1 and m_Type2;
        /// this stub has one constructor and only m_Type0.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
        public Type m_Type0;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class RangeAttribute : Attribute
    {
        public RangeAttribute(float min, float max) { this.min = min; this.max = max; }
        public readonly float min, max;
    }

    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class ContextMenu : Attribute
    {
        public ContextMenu(string itemName) { menuItem = itemName; }
        public readonly string menuItem;
    }
}
