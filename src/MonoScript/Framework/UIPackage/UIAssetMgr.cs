/*
 * Loads UI resources through ResourceManager and caches one UIAsset per asset path in UIAssetMgr.
 * The cache holds each UIAsset by weak reference, so the cache alone keeps nothing alive.
 * loadUIAsset fetches or creates the UIAsset, starts a load when no live UAsset is held, records
 * the type, package and paths, and queues the caller's callback until the load completes.
 * Releasing an asset removes its FairyGUI package when its type name is "pkg". This happens
 * through dispose or, once the asset is collected, through its finalizer, which hands the work to
 * the main thread. Access to the cache is guarded by a lock on the manager.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityFS;
using UnityEngine;
using MonoScript.Framework.Common;
using Model;


namespace MonoScript.Framework.UIPackage
{
    /// <summary>
    /// UI对象
    /// </summary>
    public class UIAsset
    {

        /// <summary>
        /// Multicast: every caller that arrives before the load ends is queued here and called
        /// once.
        /// </summary>
        public Action<UIAsset> loadFinished;
        //原始加载资源对象
        private UAsset _uasset = null;
        //UI实现类型
        private string _typeName;
        //加载的资源路径
        public string assetPath;
        public string packname = String.Empty;
        public string packPath;

        private bool _dispose = false;
        /// <summary>
        /// Runs on the finalizer thread. Short weak references to this object are already cleared,
        /// so removeUIAsset drops its cache entry unless a newer asset has taken the path.
        /// </summary>
        ~UIAsset()
        {
            UIAssetMgr.Instance.removeUIAsset(this);

            if (_dispose)
            {
                return;
            }
            _dispose = true;

            //在主线程中释放对象
            JobScheduler.DispatchMain(delegate
            {
                // A newer asset loaded under the same path still uses the package.
                if (UIAssetMgr.Instance.getUIAsset(assetPath, false) == null)
                {
                    innerDispose();
                }
            });
        }

        /// <summary>
        /// Releases the package right away on the calling thread; only the first of dispose or the
        /// finalizer does any work.
        /// </summary>
        public void dispose()
        {
            if (_dispose)
            {
                return;
            }
            _dispose = true;
            innerDispose();
        }

        [IFix.Patch] private void innerDispose()
        {
            // Only package assets with a pack path own a FairyGUI package. The package is looked
            // up by packname and removed only if it is still registered.
            if (typeName == "pkg" && !string.IsNullOrEmpty(packPath))
            {
                if(FairyGUI.UIPackage.GetByName(packname)!=null)
                    FairyGUI.UIPackage.RemovePackage(packname);
            }
        }

        public UAsset assetRef
        {
            get { return _uasset; }
            set { _uasset = value; }
        }

        public string typeName
        {
            get { return _typeName; }
            set { _typeName = value; }
        }

        /// <summary>
        /// Calls every queued callback once and then clears the list, so a later completion does
        /// not call them again.
        /// </summary>
        public void notifyLoadFinished()
        {
            if (loadFinished == null)
            {
                return;
            }
            loadFinished(this);
            loadFinished = null;
        }
    }


    public class UIAssetMgr : Framework.Common.Singleton<UIAssetMgr>
    {
        //缓存component
        protected Dictionary<string, System.WeakReference> _dicAssets = new Dictionary<string, WeakReference>();


        /// <summary>
        /// 获取把手 当中的缓存脚本类
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public UIAsset getUIAsset(string file, bool autoCreate = true)
        {
            UIAsset retValue = null;
            lock(this)
            {
                WeakReference weakRef = null;
                // An entry counts only if its target is still alive; otherwise a fresh UIAsset
                // replaces it when autoCreate is true.
                if (_dicAssets.TryGetValue(file, out weakRef) && weakRef.IsAlive)
                {
                    retValue = weakRef.Target as UIAsset;
                    if (retValue != null)
                    {
                        return retValue;
                    }
                    else
                    {
                        if (autoCreate)
                        {
                            retValue = new UIAsset();
                            _dicAssets[file] = new WeakReference(retValue);
                        }
                    }
                }
                else
                {
                    // With autoCreate false, a missing or dead entry yields null. The UIAsset
                    // finalizer relies on this to see that no newer asset holds the path.
                    if (autoCreate)
                    {
                        retValue = new UIAsset();
                        _dicAssets[file] = new WeakReference(retValue);
                    }
                }
            }
           
            return retValue;
        }


        public void removeAll()
        {
            lock(this)
            {
                var iter = _dicAssets.GetEnumerator();
                int remainCnt = 0;
                while (iter.MoveNext())
                {
                    // Any asset still alive is logged and disposed at once, which removes its
                    // package before the map is cleared.
                    if (iter.Current.Value.IsAlive)
                    {
                        remainCnt++;
                        UIAsset uiAsset = iter.Current.Value.Target as UIAsset;
                        if (uiAsset != null)
                        {
                            Log.Warning("未能成功释放UIAsset:" + uiAsset.assetPath);
                            //强制释放对象
                            uiAsset.dispose();
                        }
                    }
                }
                if (remainCnt > 0)
                {
                    Log.Warning("有未正常释放UI资源:UIAssetMgr._dicAssets:" + remainCnt);
                }
                _dicAssets.Clear();

            }
        }


        public void removeUIAsset(UIAsset asset)
        {
            if (asset == null)
            {
                return;
            }
            lock(this)
            {
                // Keyed by assetPath, which loadUIAsset sets; an asset whose path was never set is
                // not found. A newer asset cached under the same path stays.
                WeakReference weakRef;
                if (_dicAssets.TryGetValue(asset.assetPath, out weakRef) && (!weakRef.IsAlive || weakRef.Target == asset))
                {
                    _dicAssets.Remove(asset.assetPath);
                }
            }
        }


        /// <summary>
        /// 加载UI资源,在加载资源之后会产生一个UIAsset对象,
        /// 资源加载均由UI自己管理
        /// </summary>
        /// <param name="assetPath"></param>
        /// <param name="type"></param>
        /// <param name="typeName"></param>
        /// <param name="pkgName"></param>
        /// <returns></returns>
        public UIAsset loadUIAsset(string assetPath,string packPath, Type type, string typeName, string pkgName, Action<UIAsset> cb = null)
        {
            var asset = UIAssetMgr.Instance.getUIAsset(assetPath);
            if (null != asset)
            {
                // A new load starts when no UAsset is held or the held one reports it is no longer
                // alive. The cached UIAsset object itself is reused.
                if (null == asset.assetRef || (null != asset.assetRef && !asset.assetRef.isAlive))
                {
                    //加在ui资源
                    var uasset = ResourceManager.LoadAsset(assetPath, type);
                    asset.assetRef = uasset;
                    asset.typeName = typeName;
                    asset.packname = pkgName;
                    asset.assetPath = assetPath;
                    asset.packPath = packPath;
                    asset.loadFinished += cb;

                    // When the UAsset completes, the queued callbacks run through
                    // notifyLoadFinished.
                    uasset.completed += (UAsset self) =>
                    {
                        asset.notifyLoadFinished();
                    };

                }
                else
                {
                    // A live UAsset with an object counts as loaded, and cb runs synchronously.
                    // With no object yet, the load counts as pending and cb waits in the queue.
                    UnityEngine.Object obj = asset.assetRef.GetObject();
                    if (null != obj)
                    {
                        //file is loadded
                        if (cb != null)
                        {
                            cb(asset);
                        }
                    }
                    else
                    {
                        asset.loadFinished += cb;
                    }
                }
            }
            return asset;
        }
    }
}
