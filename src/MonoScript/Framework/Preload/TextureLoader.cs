/*
 * Loads one texture through the asset manager and lets the base loader continue once it arrives;
 * it queues no dependencies.
 */
using UnityEngine;
using MonoScript.Framework.UIPackage;

namespace MonoScript.Framework.Preload
{
    public class TextureLoader :FairyLoader
    {
		protected override void preLoadSelf(System.Action callback)
		{
			UIAsset asset = UIAssetMgr.Instance.loadUIAsset(url, packPath, type, typeName, pkgName, (UIAsset loadedAsset) =>
			{
				base.preLoadSelf(callback);
			});

			if (asset != null)
			{
				_lstAssets.Add(asset);
			}
		}
    }
}
