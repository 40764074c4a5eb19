using UnityEngine;
using System;
using System.Collections.Generic;
using MonoScript.Framework.UIPackage;
using Model;

namespace MonoScript.Framework.Preload
{
	/// <summary>
	/// Loads itself first, then each queued dependency one at a time, then calls finishedPreLoad.
	/// </summary>
	public class UILoader
	{
		public enum ELoadState
		{
			ELS_Init,
			ELS_Loading,
			ELS_Loaded,
		}
		protected string _pkgName;
		protected bool _loadSelf = false;

		protected ELoadState _loadState = ELoadState.ELS_Init;
		protected List<UILoader> _lstNeedLoad = new List<UILoader>();
		protected List<UILoader> _lstLoads = new List<UILoader>();

		protected List<UIAsset> _lstAssets = new List<UIAsset>();
		public UILoader()
		{
		}
		private bool _dispose = false;
		/// <summary>
		/// Set once the loader's own asset is loaded, before its dependencies; a loader that depends
		/// on this one back does not wait for it, so a circle still finishes.
		/// </summary>
		private bool _selfLoaded = false;
		private System.Action _delaycallback = null;
		~UILoader()
		{
			// Runs on the finalizer thread; dispose is sent to the main thread.
			UILoaderMgr.Instance.releaseUILoader(this);
			UnityFS.JobScheduler.DispatchMain(() =>
			{
				dispose();
			});
		}

		protected void dispose()
		{
			if (_dispose)
			{
				return;
			}
			_dispose = true;
			_lstNeedLoad.Clear();
			_lstLoads.Clear();
			_lstAssets.Clear();
		}

		public bool isLoaded()
		{
			return _loadState == ELoadState.ELS_Loaded;
		}

		public virtual void preLoadFile(System.Action callback)
		{
			if (_loadState == ELoadState.ELS_Loaded)
			{
				callback?.Invoke();
				return;
			}

			if (_loadState == ELoadState.ELS_Loading)
			{
				// Callers arriving during a load are queued and fired in finishedPreLoad.
				_delaycallback += callback;
				return;
			}
			_loadState = ELoadState.ELS_Loading;
			loadFileImpl(callback);
		}

		protected void loadFileImpl(System.Action callback)
		{
			// The first pass loads this loader's own asset; the continuation re-enters and moves
			// on to the dependencies.
			if (!_loadSelf)
			{
				_loadSelf = true;
				preLoadSelf(()=> {
					loadFileImpl(callback);
				});
				return;
			}

			if (_lstNeedLoad.Count <= 0)
			{
				finishedPreLoad(callback);
				return;
			}

			if (_lstNeedLoad.Count > 0)
			{
				UILoader subLoader = null;
				// Moves dependencies into _lstLoads, skipping ones whose own asset is already loaded,
				// until one is found that still needs loading.
				while (_lstNeedLoad.Count > 0)
				{
					UILoader loader = _lstNeedLoad[0];
					_lstNeedLoad.RemoveAt(0);
					_lstLoads.Add(loader);
					if (!loader._selfLoaded)
					{
						subLoader = loader;
						break;
					}
				}

				if (subLoader != null)
				{
					subLoader.preLoadFile(() =>
					{
						loadFileImpl(callback);
					});
				}
				else
				{
					loadFileImpl(callback);
				}
			}

		}

		protected virtual void preLoadSelf(System.Action callback)
		{
			// The loader counts as loaded only in finishedPreLoad, so callers arriving while the
			// dependencies load are queued.
			_selfLoaded = true;
			callback?.Invoke();
		}

		protected void addLoader(UILoader loader)
		{
			_lstNeedLoad.Add(loader);
		}

		protected virtual void finishedPreLoad(System.Action callback)
		{
			_loadState = ELoadState.ELS_Loaded;

			// Queued callers run before the caller that started the load.
			if (_delaycallback != null)
			{
				_delaycallback();
			}
			_delaycallback = null;

			callback?.Invoke();
		}

        public string pkgName
        {
            set
            {
                _pkgName = value;
			}
			get
			{
				return _pkgName;
			}
        }

		public virtual void printDebugInfo()
        {
			List<UILoader> lists = new System.Collections.Generic.List<UILoader>();
			string debugInfo = string.Empty;
			bool bError = checkCircularError(lists,ref debugInfo);

			if (bError)
            {
				Log.Warning("------------------- pkg begin -----------------------");
				Log.Warning("base pkg name:" + _pkgName);
                Log.Warning(debugInfo);
				Log.Warning("------------------- pkg end -----------------------");
			}
        }

        /// <summary>
        /// 是否有循环引用
        /// </summary>
        /// <param name="loaders"></param>
        /// <param name="debugInfo"></param>
        public virtual bool checkCircularError(List<UILoader> loaders, ref string debugInfo)
        {
			return false;
        }
    }
}
