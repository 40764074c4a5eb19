// Stand-in for UnityFS.Utils.PrefabLoader: loads an asset for a GameObject and reports when it is done.
// A loaded GameObject asset is instantiated under it; the stand-in's files load as textures or text.
using System;
using UnityEngine;

namespace UnityFS.Utils
{
    public class PrefabLoader
    {
        readonly GameObject _gameObject;
        bool _loaded;
        Action<PrefabLoader> _completed;

        PrefabLoader(GameObject gameObject)
        {
            _gameObject = gameObject;
        }

        /// <summary>
        /// Each handler runs once when the load ends; at once when it has already ended.
        /// </summary>
        public event Action<PrefabLoader> completed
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

        public static PrefabLoader Load(GameObject gameObject, string assetPath)
        {
            var loader = new PrefabLoader(gameObject);
            ResourceManager.LoadAsset(assetPath).completed += loader.OnLoaded;
            return loader;
        }

        void OnLoaded(UAsset asset)
        {
            var prefab = asset.GetObject() as GameObject;
            if (prefab != null && _gameObject)
                UnityEngine.Object.Instantiate(prefab).transform.SetParent(_gameObject.transform, false);
            _loaded = true;
            var handlers = _completed;
            _completed = null;
            if (handlers != null)
                handlers(this);
        }
    }
}
