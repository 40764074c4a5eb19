/*
 * Tests UI package preloading: PackageLoader, UILoaderMgr, UIAssetMgr and ActionHelper loading
 * FairyGUI packages, their dependencies and atlases from test data under Assets/data/ui. Loading
 * only moves forward when EngineLoop.Frame is stepped, and RunUntil steps up to 100 frames. The
 * constructor runs pending finalizers, resets the loop, empties both managers and removes the test
 * packages, so each test starts with nothing loaded. It also points ActionHelper.s_cb at UnityFS,
 * which the managers use to fetch asset objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using Model;
using MonoScript.Framework.Preload;
using MonoScript.Framework.UIPackage;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class PreloadTests
    {
        const string Ui = "Assets/data/ui/";
        /// <summary>
        /// The atlas image that the uitest package needs.
        /// </summary>
        const string Atlas = Ui + "uitest_atlas0.png";

        public PreloadTests()
        {
            // Loaders and assets left by an earlier test would drop this test's entries from their finalizers.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            EngineLoop.Reset();
            UIAssetMgr.Instance.removeAll();
            UILoaderMgr.Instance.removeAll();
            foreach (var name in new[] { "uitest", "uitestdep", "uicircleA", "uicircleB" })
                if (FairyGUI.UIPackage.GetByName(name) != null) FairyGUI.UIPackage.RemovePackage(name);
            UnityFS.ResourceManager.rootPath = AppContext.BaseDirectory;
            // Loads name plus extension as the given type through UnityFS and returns the object.
            ActionHelper.s_cb = (name, ext, type) => UnityFS.ResourceManager.LoadAsset(name + ext, type).GetObject();
        }

        // Built the way the hot-fix side builds a root loader.
        static PackageLoader NewLoader(string name)
        {
            // Package path, byte-file url, TextAsset type and package name, the same four values
            // LoadPkgAsset passes to the asset manager.
            var loader = new PackageLoader { packPath = Ui + name, url = Ui + name + "_fui.bytes", typeName = "pkg", type = typeof(TextAsset), pkgName = name };
            UILoaderMgr.Instance.addLoader(loader);
            return loader;
        }

        static void RunUntil(Func<bool> done)
        {
            // Steps at most 100 frames of 0.02 s and then asserts, so a stalled load fails instead
            // of hanging.
            for (int i = 0; i < 100 && !done(); i++) EngineLoop.Frame(0.02f);
            Assert.True(done());
        }

        static List<string> Warnings(Action action)
        {
            var list = new List<string>();
            // Only warnings are collected; the handler is removed even if the action throws.
            Application.LogCallback cb = (msg, stack, type) => { if (type == LogType.Warning) list.Add(msg); };
            Application.logMessageReceived += cb;
            try { action(); } finally { Application.logMessageReceived -= cb; }
            return list;
        }

        static UIAsset LoadPkgAsset(string name, Action<UIAsset> cb = null)
        {
            return UIAssetMgr.Instance.loadUIAsset(Ui + name + "_fui.bytes", Ui + name, typeof(TextAsset), "pkg", name, cb);
        }

        [Fact]
        public void PackageLoaderLoadsItselfThenDependencyThenAtlasAndRegistersPackage()
        {
            var dep = NewLoader("uitestdep");
            var root = NewLoader("uitest");
            // Builds a state string: R when the root is loaded, D for the dependency and T for the
            // atlas loader.
            Func<string> state = () => (root.isLoaded() ? "R" : "") + (dep.isLoaded() ? "D" : "")
                + (UILoaderMgr.Instance.getLoader(Atlas)?.isLoaded() == true ? "T" : "");
            var states = new List<string> { state() };
            string atCallback = null;
            var atLaterCallbacks = new List<string>();
            int calls = 0;
            root.preLoadFile(() => { calls++; atCallback = state(); });
            for (int i = 0; i < 100 && calls == 0; i++)
            {
                EngineLoop.Frame(0.02f);
                // A state is recorded only when it changes from the last one.
                if (states[states.Count - 1] != state()) states.Add(state());
                // Callers arriving while the dependencies load wait for them too.
                if (calls == 0) root.preLoadFile(() => atLaterCallbacks.Add(state()));
            }
            // The dependency finishes alone first; the root and atlas are first seen loaded in the
            // same frame.
            Assert.Equal(new[] { "", "D", "RDT" }, states);
            Assert.Equal(1, calls);
            // The first callback runs only once root, dependency and atlas are all loaded.
            Assert.Equal("RDT", atCallback);
            Assert.NotEmpty(atLaterCallbacks);
            Assert.All(atLaterCallbacks, s => Assert.Equal("RDT", s));
            // The root's dependency resolves to the loader registered above rather than a new one.
            Assert.Same(dep, UILoaderMgr.Instance.getLoader("uitestdep"));
            Assert.NotNull(FairyGUI.UIPackage.GetByName("uitest"));
            Assert.NotNull(FairyGUI.UIPackage.GetByName("uitestdep"));
        }

        [Fact]
        public void PreLoadFileDuringLoadIsQueuedAndAfterLoadCallsBackAtOnce()
        {
            var root = NewLoader("uitest");
            var log = new List<int>();
            root.preLoadFile(() => log.Add(1));
            root.preLoadFile(() => log.Add(2));
            Assert.Empty(log);
            RunUntil(() => log.Count == 2);
            // Callbacks queued during the load run in reverse order: 2 before 1.
            Assert.Equal(new[] { 2, 1 }, log);
            root.preLoadFile(() => log.Add(3));
            // Once loaded, preLoadFile calls back at once.
            Assert.Equal(new[] { 2, 1, 3 }, log);
        }

        [Fact]
        public void LoadUIAssetSharesOneAssetPerPathAndCallsBackAtOnceWhenLoaded()
        {
            UIAsset first = null, second = null, third = null;
            var a = LoadPkgAsset("uitestdep", x => first = x);
            var b = LoadPkgAsset("uitestdep", x => second = x);
            // Both requests for a path share one asset object, and neither callback runs before
            // the load finishes.
            Assert.Same(a, b);
            Assert.Null(first);
            RunUntil(() => first != null && second != null);
            Assert.Same(a, first);
            Assert.Same(a, second);
            // Once the asset is loaded, a further request calls back at once with the same asset.
            Assert.Same(a, LoadPkgAsset("uitestdep", x => third = x));
            Assert.Same(a, third);
        }

        [Fact]
        public void DisposeRemovesOnlyThePackageOfAPkgAsset()
        {
            var pkg = LoadPkgAsset("uitestdep");
            RunUntil(() => pkg.assetRef.GetObject() != null);
            ActionHelper.addFairyUIPackage(Ui + "uitestdep");
            // The image asset names the same package path but has type "img".
            var img = UIAssetMgr.Instance.loadUIAsset(Atlas, Ui + "uitestdep", typeof(Texture2D), "img", "uitestdep");
            img.dispose();
            Assert.NotNull(FairyGUI.UIPackage.GetByName("uitestdep"));
            // Only disposing the "pkg" asset removes the FairyGUI package.
            pkg.dispose();
            Assert.Null(FairyGUI.UIPackage.GetByName("uitestdep"));
        }

        // Holds the finalizer thread until Open is set, so later finalizers wait behind it.
        class FinalizerGate
        {
            public static readonly ManualResetEventSlim Entered = new ManualResetEventSlim(), Open = new ManualResetEventSlim();
            ~FinalizerGate() { Entered.Set(); Open.Wait(); }
        }

        /// <summary>
        /// Not inlined, so the asset is referenced only inside this call and can be collected once
        /// it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LoadAndDrop(string name)
        {
            var asset = LoadPkgAsset(name);
            RunUntil(() => asset.assetRef.GetObject() != null);
        }

        /// <summary>
        /// Not inlined for the same reason, so the gate object is collectable straight after the
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void NewGate() => new FinalizerGate();

        [Fact]
        public void CollectedAssetLeavesTheNewerAssetOfItsPathAndItsPackage()
        {
            // The gate's finalizer blocks the finalizer thread, so the first asset, collected
            // below, waits in the finalizer queue.
            NewGate();
            GC.Collect();
            Assert.True(FinalizerGate.Entered.Wait(10000));
            LoadAndDrop("uitestdep");
            GC.Collect();
            // A newer asset for the same path loads and its package is registered while the old
            // finalizer is still held.
            var asset = LoadPkgAsset("uitestdep");
            RunUntil(() => asset.assetRef.GetObject() != null);
            ActionHelper.addFairyUIPackage(Ui + "uitestdep");
            // Opening the gate runs the old asset's finalizer, which must leave the newer asset
            // and its package in place.
            FinalizerGate.Open.Set();
            GC.WaitForPendingFinalizers();
            EngineLoop.Frame(0.02f);
            Assert.Same(asset, UIAssetMgr.Instance.getUIAsset(asset.assetPath, false));
            Assert.NotNull(FairyGUI.UIPackage.GetByName("uitestdep"));
        }

        [Fact]
        public void RemoveAllCountsWhatWasNotReleased()
        {
            var kept = LoadPkgAsset("uitestdep");
            // An asset released at once, next to the kept one, so only one remains unreleased.
            UIAssetMgr.Instance.removeUIAsset(LoadPkgAsset("uitest"));
            RunUntil(() => kept.assetRef.GetObject() != null);
            ActionHelper.addFairyUIPackage(Ui + "uitestdep");
            var keptLoader = NewLoader("a");
            // A released loader next to the kept one, so removeAll reports a single leftover
            // loader.
            UILoaderMgr.Instance.releaseUILoader(NewLoader("b"));
            var warnings = Warnings(() => { UIAssetMgr.Instance.removeAll(); UILoaderMgr.Instance.removeAll(); });
            // Each manager's warning ends with the count of entries it still held: 1.
            Assert.Contains(warnings, w => w.EndsWith("UIAssetMgr._dicAssets:1"));
            Assert.Contains(warnings, w => w.EndsWith("UILoaderMgr:_dicLoaders:1"));
            // A live asset is disposed by removeAll; its package goes with it.
            Assert.Null(FairyGUI.UIPackage.GetByName("uitestdep"));
            Assert.Null(UIAssetMgr.Instance.getUIAsset(kept.assetPath, false));
            Assert.Null(UILoaderMgr.Instance.getLoader("a"));
            // Keeps the loader alive until here so its finalizer cannot remove it before removeAll
            // runs.
            GC.KeepAlive(keptLoader);
        }

        [Fact]
        public void AddPackageExListsDependenciesThenAtlases()
        {
            var asset = LoadPkgAsset("uitest");
            RunUntil(() => asset.assetRef.GetObject() != null);
            ArrayList items = ActionHelper.addPackageEx(Ui + "uitest");
            // Two entries: the dependency first, then the atlas.
            Assert.Equal(2, items.Count);
            var dep = (UIPackItemInfo)items[0];
            var atlas = (UIPackItemInfo)items[1];
            // The dependency has type 1 with an id and the package name; the atlas has type 2, the
            // atlas path and a null id.
            Assert.Equal((1, "ud000000", "uitestdep"), (dep.nType, dep.id, dep.fileName));
            Assert.Equal((2, Atlas), (atlas.nType, atlas.fileName));
            Assert.Null(atlas.id);
            Assert.NotNull(FairyGUI.UIPackage.GetByName("uitest"));
        }

        [Fact]
        public void ManagerPrintDebugInfoReportsPackagesThatDependOnEachOther()
        {
            var circle = NewLoader("uicircleA");
            var plain = NewLoader("uitest");
            int done = 0;
            // uicircleA and uicircleB depend on each other; uitest does not take part in a cycle.
            circle.preLoadFile(() => done++);
            plain.preLoadFile(() => done++);
            RunUntil(() => done == 2);
            var warnings = Warnings(UILoaderMgr.Instance.printDebugInfo);
            // The cycle is reported once from each package's side, and no warning mentions uitest.
            Assert.Contains("uicircleA -> uicircleB -> uicircleA", warnings);
            Assert.Contains("uicircleB -> uicircleA -> uicircleB", warnings);
            Assert.DoesNotContain(warnings, w => w.Contains("uitest"));
        }
    }
}
