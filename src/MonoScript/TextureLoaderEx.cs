/*
 * Extends the FairyGUI GLoader so external images come through ResourceManager. A url starting
 * with "/static/" falls back to the base loader; any other url is loaded as a UAsset whose
 * completion hands the texture to the loader or reports failure.
 */
using UnityEngine;
using UnityFS;
using FairyGUI;

namespace MonoScript
{ 
    public class TextureLoaderEx : GLoader
    {

        UAsset _uAsset;
        public TextureLoaderEx()
        {

        }

        protected override void LoadExternal()
        {
            // A load still pending for an earlier url no longer reaches this loader.
            if (_uAsset != null)
                _uAsset.completed -= onTextureLoaded;
            if (url.StartsWith("/static/"))
            {
                base.LoadExternal();
                return;
            }
            _uAsset = UnityFS.ResourceManager.LoadAsset(url);
            _uAsset.completed += onTextureLoaded;
        }

        private void onTextureLoaded(UAsset uAsset)
        {
            if (uAsset == null)
            {
                return;
            }

            // A loader disposed while its load was pending ignores the result.
            if (isDisposed)
                return;

            Texture texture = uAsset.GetObject() as Texture;
            if (uAsset.isValid)
                onExternalLoadSuccess(new NTexture(texture));
            else
                onExternalLoadFailed();
        }


    }
}
