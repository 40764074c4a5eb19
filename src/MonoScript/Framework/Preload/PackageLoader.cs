/*
 * Loads a UI package file, then every package and texture it depends on, and finally registers it
 * as a UI package. Once its own file arrives, parseDependences asks ActionHelper for the
 * dependency list. For each entry it reuses the loader found under its file name, or creates and
 * registers a new one, and then queues it on this loader; UILoader loads that queue in order.
 * checkCircularError walks the same graph to report dependency cycles.
 */
using UnityEngine;
using System.Collections;
using MonoScript.Framework.UIPackage;
using MonoScript.Framework.Common;
using Model;
using System.Collections.Generic;

namespace MonoScript.Framework.Preload
{

	public class PackageLoader : FairyLoader
	{
		public bool onlyLoadTexture = false;
		protected void parseDependences()
		{
			// Only package-type loaders have dependencies. An existing loader that is not a
			// FairyLoader becomes null and is not queued.
			if (!string.IsNullOrEmpty(packPath) && typeName == "pkg")
			{
				ArrayList arr = ActionHelper.addPackageEx(packPath);

				if (arr != null)
				{
					for (int i = 0; i < arr.Count; ++i)
					{
						UIPackItemInfo itemInfo = arr[i] as UIPackItemInfo;
						if (itemInfo != null)
						{
							FairyLoader loader = null;
							if (itemInfo.nType == 1)
							{
								//添加ui包依赖
								if (!onlyLoadTexture)
								{
									UILoader subLoader = UILoaderMgr.Instance.getLoader(itemInfo.fileName);
									if (subLoader == null)
									{
										loader = new PackageLoader();
										// For file name common this gives packPath
										// Assets/data/ui/common and url
										// Assets/data/ui/common_fui.bytes.
										loader.packPath = "Assets/data/ui/" + itemInfo.fileName;
										loader.url = "Assets/data/ui/" + itemInfo.fileName + "_fui.bytes";
										loader.typeName = "pkg";
										loader.type = typeof(TextAsset);
										loader.pkgName = itemInfo.fileName;
										UILoaderMgr.Instance.addLoader(loader);

										Debug.LogWarningFormat("{0} UI包依赖于 {1}包", _pkgName, loader.url);
									}
									else
									{
										loader = subLoader as FairyLoader;
									}
								}

							}
							else if (itemInfo.nType == 2)
							{
								//添加Texture包依赖
								UILoader subLoader = UILoaderMgr.Instance.getLoader(itemInfo.fileName);
								if (subLoader == null)
								{
									loader = new TextureLoader();
									loader.url = itemInfo.fileName;
									loader.packPath = itemInfo.fileName;
									loader.typeName = "img";
									loader.type = typeof(Texture2D);
									loader.pkgName = itemInfo.fileName;
									UILoaderMgr.Instance.addLoader(loader);
								}
								else
								{
									loader = subLoader as FairyLoader;
								}
							}
							
							if (loader != null)
							{
								this.addLoader(loader);
							}
						}
					}
				}
			}
		}

		protected override void preLoadSelf(System.Action callback)
		{
			Log.Info("加载UIPackage:" + url);
			UIAsset asset = UIAssetMgr.Instance.loadUIAsset(url, packPath, type, typeName, pkgName, (UIAsset loadedAsset) =>
			{
				Log.Info("加载完成UIPackage:" + url);
				// Dependencies are known only after this package has loaded, so they are parsed
				// inside the callback, before the base marks its own asset loaded and continues.
				parseDependences();
				base.preLoadSelf(callback);
			});

			if (asset != null)
			{
				_lstAssets.Add(asset);
			}
		}

		protected override void finishedPreLoad(System.Action callback)
		{
			if (!string.IsNullOrEmpty(packPath))
			{
				// Registration happens before the base marks the loader loaded and runs the
				// waiting callbacks, so those callbacks see the package already registered.
				ActionHelper.addFairyUIPackage(packPath);
			}
			base.finishedPreLoad(callback);
		}

		public override bool checkCircularError(List<UILoader> loaders, ref string debugInfo)
		{
			// A loader that comes back along the current path closes a circle; the path of package
			// names goes into debugInfo.
			if (loaders.Contains(this))
			{
				// With path [A, B] and this loader A, debugInfo becomes A -> B -> A.
				debugInfo = string.Join(" -> ", loaders.ConvertAll(l => l.pkgName)) + " -> " + _pkgName;
				return true;
			}

			loaders.Add(this);

			// The walk covers only dependencies already moved into _lstLoads during loading, and
			// it stops at the first error. Afterwards this loader is removed from the path, so
			// sibling branches start from the right path.
			int nLength = _lstLoads.Count;

			bool hasError = false;
			for (int i = 0; i < nLength && !hasError; ++i)
			{
				hasError = _lstLoads[i].checkCircularError(loaders, ref debugInfo);
			}
			loaders.Remove(this);

            return hasError;
		}
	}
}
