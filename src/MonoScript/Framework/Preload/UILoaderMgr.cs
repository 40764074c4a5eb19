/*
 * Keeps one weak reference per package name to the UILoader registered for it, so the registry
 * never keeps a loader alive by itself. addLoader replaces any entry under the same pkgName, and
 * getLoader hands back only a loader that has not been collected. releaseUILoader drops an entry,
 * while removeAll reports every loader still alive as not released and then empties the map. Each
 * method locks on the manager instance.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityFS;


namespace MonoScript.Framework.Preload
{
    public class UILoaderMgr : MonoScript.Framework.Common.Singleton<UILoaderMgr>
    {
        /// <summary>
        /// Keyed by UILoader.pkgName. Values may point at collected loaders until they are released
        /// or cleared.
        /// </summary>
        Dictionary<string, System.WeakReference> _dicLoaders = new Dictionary<string, System.WeakReference>();

        //获取UILoader
        public UILoader getLoader(string pkgName)
        {
            lock(this)
            {
                WeakReference weakRef;
                if (_dicLoaders.TryGetValue(pkgName, out weakRef) && weakRef.IsAlive)
                {
                    // IsAlive can turn false between the check and this read, so the result may
                    // still be null.
                    return weakRef.Target as UILoader;
                }
            }
            return null;
        }


        //增加uiLoader
        public void addLoader(UILoader loader)
        {
            if (loader == null)
            {
                return;
            }
            lock(this)
            {
                _dicLoaders[loader.pkgName] = new WeakReference(loader);
            }
        }

        public void removeAll()
        {
            lock(this)
            {
                var iter = _dicLoaders.GetEnumerator();
                int remainCnt = 0;
                while (iter.MoveNext())
                {
                    // Loaders still reachable here count as leaks; they are only logged, not
                    // released.
                    if (iter.Current.Value.IsAlive)
                    {
                        remainCnt++;
                        UILoader uiLoader = iter.Current.Value.Target as UILoader;
                        if (uiLoader != null)
                        {
                            Model.Log.Info("未能成功释放UILoader:" + uiLoader.pkgName);
                        }
                    }
                }
                _dicLoaders.Clear();

                if (remainCnt > 0)
                {
                    Model.Log.Warning("有未正常释放UI资源:UILoaderMgr:_dicLoaders:" + remainCnt);
                }
            }
        }

        public void releaseUILoader(UILoader loader)
        {
            if (loader == null)
            {
                return;
            }
            lock(this)
            {
                // A newer loader registered under the same name stays.
                WeakReference weakRef;
                // An entry whose loader was already collected is dropped as well.
                if (_dicLoaders.TryGetValue(loader.pkgName, out weakRef) && (!weakRef.IsAlive || weakRef.Target == loader))
                {
                    _dicLoaders.Remove(loader.pkgName);
                }
            }
        }

        public void printDebugInfo()
        {
            lock(this)
            {
                foreach (var weakRef in _dicLoaders.Values)
                {
                    UILoader uiLoader = weakRef.Target as UILoader;
                    if (uiLoader != null)
                    {
                        uiLoader.printDebugInfo();
                    }
                }
            }
        }

        
    }
}
