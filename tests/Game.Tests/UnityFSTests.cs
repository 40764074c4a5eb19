/*
 * Tests loading through UnityFS ResourceManager: TextureLoaderEx fed a URL, a missing file, a
 * loader disposed before its load ends, a static URL, and GameObject.CreateChildFromAsset. Each
 * test copies a fixture PNG to its own temp path and clears the resource listener. A load started
 * by setting a URL finishes on the next EngineLoop frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MonoScript;
using Sylania;
using UnityEngine;
using UnityFS;
using UnityFS.Manifest;
using Xunit;

namespace Game.Tests
{
    public class UnityFSTests : IDisposable
    {
        // A fresh file each test: a live asset for a path already loaded is shared, already completed.
        readonly string Atlas = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");

        // Records which paths UnityFS was asked for.
        class Recorder : IAssetProviderListener
        {
            /// <summary>
            /// Paths in the order OnTaskStart reported them.
            /// </summary>
            public readonly List<string> started = new List<string>();
            public void OnSetManifest() { }
            public void OnStartupTask(BundleInfo[] bundles) { }
            public void OnTaskStart(ITask task) { started.Add(task.path); }
            public void OnTaskComplete(ITask task) { }
            public void OnTaskError(ITask task, string error) { }
        }

        public UnityFSTests()
        {
            EngineLoop.Reset();
            ResourceManager.rootPath = DialogTests.SrcDir();
            // Clears a listener an earlier test may have set, such as ResWatcher, so it does not
            // see these loads.
            ResourceManager.SetListener(null);
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Assets/data/ui/uitest_atlas0.png"), Atlas);
        }

        public void Dispose()
        {
            File.Delete(Atlas);
        }

        [Fact]
        public void TextureLoaderExLoadsUrlThroughUnityFS()
        {
            var loader = new TextureLoaderEx();
            loader.url = Atlas;
            // Nothing is there until the frame completes the load.
            Assert.Null(loader.texture);
            EngineLoop.Frame(0.02f);
            Assert.IsType<Texture2D>(loader.texture.nativeTexture);

            // A reused loader: the load of its earlier url ends after the current one.
            var reused = new TextureLoaderEx();
            reused.url = "Assets/data/ui/none.png";
            reused.url = Atlas;
            EngineLoop.Frame(0.02f);
            // Both loaders end up with the same native texture, because the live asset for a path
            // is shared.
            Assert.Same(loader.texture.nativeTexture, reused.texture?.nativeTexture);
        }

        [Fact]
        public void TextureLoaderExFailsForMissingFileAndDropsResultWhenDisposed()
        {
            var missing = new TextureLoaderEx();
            missing.url = "Assets/data/ui/none.png";
            var disposed = new TextureLoaderEx();
            disposed.url = Atlas;
            // Disposed before the frame, so the finished load is not applied to it.
            disposed.Dispose();
            EngineLoop.Frame(0.02f);
            Assert.Null(missing.texture);
            Assert.Null(disposed.texture);
        }

        [Fact]
        public void TextureLoaderExLeavesStaticUrlsToGLoader()
        {
            var rec = new Recorder();
            ResourceManager.SetListener(rec);
            var loader = new TextureLoaderEx();
            loader.url = "/static/logo.png";
            loader.url = Atlas;
            // A URL under "/static/" starts no UnityFS task; only the atlas path is recorded.
            Assert.Equal(new[] { Atlas }, rec.started);
        }

        [Fact]
        public void CreateChildFromAssetReturnsChildAtOnceAndCallsBackAfterLoad()
        {
            var parent = new GameObject("parent");
            GameObject loaded = null;
            // The child is created and parented at once. The callback gets that same object only
            // after the asset loads on the next frame.
            var child = parent.CreateChildFromAsset("child", Atlas, go => loaded = go);
            Assert.Same(parent.transform, child.transform.parent);
            Assert.Null(loaded);
            EngineLoop.Frame(0.02f);
            Assert.Same(child, loaded);
        }
    }
}
