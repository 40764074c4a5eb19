// Stand-in for UnityFS (asset loading for Unity): ResourceManager, UAsset, JobScheduler and the task
// listener. Assets are plain files under ResourceManager.rootPath, read on the main thread one frame later.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityFS.Manifest;

namespace UnityFS
{
    public interface ITask
    {
        string path { get; }
    }

    public interface IAssetProviderListener
    {
        void OnSetManifest();
        void OnStartupTask(BundleInfo[] bundles);
        void OnTaskStart(ITask task);
        void OnTaskComplete(ITask task);
        void OnTaskError(ITask task, string error);
    }

    public static class JobScheduler
    {
        /// <summary>
        /// Thread-safe: the action runs on the main thread at the start of the next frame.
        /// </summary>
        public static void DispatchMain(Action action)
        {
            EngineLoop.RunOnMainThread(action);
        }
    }

    public class UAsset
    {
        readonly string _assetPath;
        readonly Type _type;
        UnityEngine.Object _object;
        bool _loaded;
        bool _valid;
        Action<UAsset> _completed;

        internal UAsset(string assetPath, Type type)
        {
            _assetPath = assetPath;
            _type = type;
        }

        /// <summary>
        /// Each handler runs once on the main thread when the load ends, failed or not; at once when
        /// it has already ended.
        /// </summary>
        public event Action<UAsset> completed
        {
            add
            {
                if (_loaded)
                    value(this);
                else
                    _completed += value;
            }
            remove { _completed -= value; }
        }

        /// <summary>
        /// A failed asset is not kept alive; loading the same path again tries the file anew.
        /// </summary>
        public bool isAlive { get { return !_loaded || _valid; } }

        public bool isValid { get { return _valid; } }

        public UnityEngine.Object GetObject()
        {
            return _object;
        }

        internal void Load(IAssetProviderListener listener, ITask task)
        {
            string error = null;
            try
            {
                _object = ResourceManager.Read(_assetPath, _type);
                _valid = true;
            }
            catch (Exception e)
            {
                error = e.Message;
            }
            _loaded = true;
            if (listener != null)
            {
                if (error == null)
                    listener.OnTaskComplete(task);
                else
                    listener.OnTaskError(task, error);
            }
            var handlers = _completed;
            _completed = null;
            if (handlers != null)
                handlers(this);
        }
    }

    public static class ResourceManager
    {
        class FileTask : ITask
        {
            public string path { get; set; }
        }

        /// <summary>
        /// The folder that holds the Unity-style "Assets/" folder; asset paths are relative to it.
        /// </summary>
        public static string rootPath = ".";

        static IAssetProviderListener _listener;
        static readonly Dictionary<string, WeakReference<UAsset>> _assets = new Dictionary<string, WeakReference<UAsset>>();

        public static void SetListener(IAssetProviderListener listener)
        {
            _listener = listener;
        }

        public static UAsset LoadAsset(string assetPath)
        {
            return LoadAsset(assetPath, null);
        }

        /// <summary>
        /// Never null. An asset already loaded for the same path is shared; otherwise the file is read
        /// on the main thread next frame, reported to the listener as a task.
        /// </summary>
        public static UAsset LoadAsset(string assetPath, Type type)
        {
            UAsset asset;
            lock (_assets)
            {
                WeakReference<UAsset> weak;
                if (_assets.TryGetValue(assetPath, out weak) && weak.TryGetTarget(out asset) && asset.isValid)
                    return asset;
                asset = new UAsset(assetPath, type);
                _assets[assetPath] = new WeakReference<UAsset>(asset);
            }
            var listener = _listener;
            var task = new FileTask { path = assetPath };
            if (listener != null)
                listener.OnTaskStart(task);
            JobScheduler.DispatchMain(() => asset.Load(listener, task));
            return asset;
        }

        // A Sprite type gives a Sprite over the image's Texture2D; image files (or a Texture type) become a
        // Texture2D, all others a TextAsset.
        internal static UnityEngine.Object Read(string assetPath, Type type)
        {
            string file = Path.IsPathRooted(assetPath) ? assetPath : Path.Combine(rootPath, assetPath);
            if (!File.Exists(file))
                throw new FileNotFoundException("asset not found: " + assetPath);
            byte[] bytes = File.ReadAllBytes(file);
            string ext = Path.GetExtension(file).ToLowerInvariant();
            UnityEngine.Object obj;
            if (type == typeof(Sprite))
                obj = new Sprite(Texture2D.FromImage(bytes, null));
            else if (type != null ? typeof(Texture).IsAssignableFrom(type) : ext == ".png" || ext == ".jpg")
                obj = Texture2D.FromImage(bytes, null);
            else
                obj = new TextAsset(bytes);
            obj.name = Path.GetFileNameWithoutExtension(file);
            return obj;
        }
    }
}
