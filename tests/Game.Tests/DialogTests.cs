/*
 * Xunit tests that drive the game's dialogs through the in-process engine loop and the FairyGUI
 * root. They check what each dialog shows and whether it detaches itself before or after running
 * its callback. The constructor resets the loop and points both resource lookups at the source
 * tree before every test. Dialogs come up in three places: directly on GRoot, under a parent the
 * caller passes, or under the loading dialog's root once a GameLoading has run two frames.
 * NewLoadingDialog builds the loading screen from its UI package and steps one frame before
 * handing it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Assets.sources.Game.Dialogs;
using Assets.sources.Game.Loading;
using FairyGUI;
using MonoScript.Game.Dialogs;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DialogTests
    {
        /// <summary>
        /// Uses the compile-time path of this source file, so the result does not depend on the
        /// working directory: from .../tests/Game.Tests/DialogTests.cs it goes up two levels from
        /// the directory and lands on .../src.
        /// </summary>
        internal static string SrcDir([CallerFilePath] string file = "")
        {
            return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), "..", "..", "src"));
        }

        /// <summary>
        /// Xunit builds a new instance for each test, so this reset and path setup run before every
        /// test.
        /// </summary>
        public DialogTests()
        {
            EngineLoop.Reset();
            // Two separate roots are set: Unity-style Resources lookups under
            // src/Assets/Resources, and UnityFS lookups relative to src itself.
            Resources.rootPath = Path.Combine(SrcDir(), "Assets", "Resources");
            UnityFS.ResourceManager.rootPath = SrcDir();
        }

        // The loading screen as GameLoading builds it; a disabled GameLoading only gives the simple-mode flag.
        static LoadingDialog NewLoadingDialog(bool simple)
        {
            var gl = new GameObject("GameLoading").AddComponent<GameLoading>();
            gl.enabled = false;
            gl.simpleLoad = simple;
            var go = new GameObject("LoadingDialog");
            var panel = go.AddComponent<UIPanel>();
            panel.packagePath = "innerui/loadingInnerUI";
            panel.packageName = "loadingInnerUI";
            panel.componentName = "loading";
            var dlg = go.AddComponent<LoadingDialog>();
            // Steps one 0.02 s frame so the components just added are set up before the caller
            // reads the dialog.
            EngineLoop.Frame(0.02f);
            return dlg;
        }

        [Fact]
        public void ForceUpdateApplyOpensTheUrlFromRootOrParent()
        {
            GObject old;
            // Removes every "main" child an earlier test left on GRoot, because GetChild would
            // otherwise return the stale panel instead of the new one.
            while ((old = GRoot.inst.GetChild("main")) != null)
                old.RemoveFromParent();
            ForceUpdateDlg.showForceDlg("https://example.com/a");
            var panel = GRoot.inst.GetChild("main").asCom;
            panel.GetChild("btnApply").onClick.Call();
            // The apply button must have opened the URL passed to showForceDlg.
            Assert.Equal("https://example.com/a", Application.lastOpenedURL);

            var parent = new GComponent();
            // The Ex variant attaches the panel under the given parent instead of GRoot, and its
            // button must open the second URL.
            ForceUpdateDlg.showForceDlgEx("https://example.com/b", parent);
            parent.GetChild("main").asCom.GetChild("btnApply").onClick.Call();
            Assert.Equal("https://example.com/b", Application.lastOpenedURL);
        }

        [Fact]
        public void RetryDialogShowsUnderLoadingRootAndHidesBeforeCallback()
        {
            // Destroys any panel a previous test left, because show reuses an existing panel, as
            // the checks further down prove.
            RetryDialog.destroy();
            new GameObject("GameLoading").AddComponent<GameLoading>();
            // Two frames pass before the loading dialog is read from GameLoading.
            EngineLoop.Frame(0.02f);
            EngineLoop.Frame(0.02f);
            var root = GameLoading.getLoadDialog().getUIRoot();
            // The sentinel starts as a non-null string, so Assert.Null below fails if the callback
            // never runs.
            object attachedAtCallback = "not called";
            // The callback records what the root holds under "main" at the moment it runs; null
            // proves the panel was detached before the callback.
            RetryDialog.show("failed", "again", () => attachedAtCallback = root.GetChild("main"));
            var panel = root.GetChild("main").asCom;
            Assert.Equal("failed", panel.GetChild("title").asTextField.text);
            Assert.Equal("again", panel.GetChild("btnApply").asButton.title);

            panel.GetChild("btnApply").onClick.Call();
            Assert.Null(attachedAtCallback);
            Assert.Null(panel.parent);

            // Shown again the same panel is reused; after destroy a new one is built.
            RetryDialog.show("second");
            Assert.Same(panel, root.GetChild("main"));
            // With no button title given, the default label replaces "again" on the reused panel.
            Assert.Equal("重试", panel.GetChild("btnApply").asButton.title);
            RetryDialog.destroy();
            // destroy disposes the reused panel, so the next show has to build a fresh one.
            Assert.True(panel.isDisposed);
            RetryDialog.show("third");
            Assert.NotSame(panel, root.GetChild("main"));
            RetryDialog.destroy();
        }

        [Fact]
        public void LoadingAffirmConfirmRunsCallbackThenDisposes()
        {
            // The package has to be registered before init, which builds the dialog's panel from
            // it.
            UIPackage.AddPackage("innerui/loadingInnerUI");
            var dlg = new LoadingAffirmDlg();
            dlg.init();
            var parent = new GComponent();
            // The text field's parent is the dialog's own panel, kept here so the test can watch
            // it get disposed.
            GComponent panel = dlg.tfIntroduce.parent;
            // Starts true, so Assert.False passes only if the callback ran and saw a panel that
            // was not yet disposed.
            bool disposedAtCallback = true;
            // Options arrive as a dictionary with "info" and "affirmCallback"; the lambda is cast
            // to Action so it is stored as that delegate type.
            dlg.show(new Dictionary<string, object> { { "info", "hello" }, { "affirmCallback", (Action)(() => disposedAtCallback = panel.isDisposed) } }, parent);
            Assert.Equal("hello", dlg.tfIntroduce.text);
            Assert.Same(parent, panel.parent);

            // Confirming runs the callback first, then disposes the panel and detaches it from the
            // parent.
            dlg.btnAffirm.onClick.Call();
            Assert.False(disposedAtCallback);
            Assert.True(panel.isDisposed);
            Assert.Null(panel.parent);
        }

        [Fact]
        public void LoadingAffirmKeepsOrClearsTextAndHideRemovesHandler()
        {
            UIPackage.AddPackage("innerui/loadingInnerUI");
            var dlg = new LoadingAffirmDlg();
            int calls = 0;
            dlg.init();
            dlg.show(new Dictionary<string, object> { { "info", "kept" }, { "affirmCallback", (Action)(() => calls++) } });
            dlg.hide();
            // A new panel after hide(true); a null dictionary keeps text and callback.
            dlg.init();
            // The panel rebuilt by init starts with no text.
            Assert.Null(dlg.tfIntroduce.text);
            // A null dictionary keeps the text and callback from the earlier show.
            dlg.show(null);
            Assert.Equal("kept", dlg.tfIntroduce.text);
            // hide(false) keeps the panel, and show(null) wires the button again; a single call
            // below shows the handlers were not stacked by the repeated shows.
            dlg.hide(false);
            dlg.show(null);
            dlg.btnAffirm.onClick.Call();
            Assert.Equal(1, calls);

            dlg.init();
            // An empty dictionary clears the text to an empty string and drops the callback, so
            // the count stays at 1.
            dlg.show(new Dictionary<string, object>());
            Assert.Equal(string.Empty, dlg.tfIntroduce.text);
            dlg.btnAffirm.onClick.Call();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void LoadingDialogProgressDownloadInfoAndAppLogo()
        {
            string id = Application.identifier;
            // The identifier is changed only while the dialog is built, and the finally block
            // restores it even if construction throws.
            Application.identifier = "com.rensavo.wzzhs";
            LoadingDialog dlg;
            try { dlg = NewLoadingDialog(false); }
            finally { Application.identifier = id; }
            var root = dlg.getUIRoot();
            // In normal mode the icon loader holds a Texture2D.
            Assert.IsType<Texture2D>(((GLoader)root.GetChild("icon")).texture.nativeTexture);
            var bar = root.GetChild("prog_load").asProgress;
            Assert.Equal(0, bar.value);
            // Progress in 0..1 is scaled to the bar's 0..100 range: 0.4 becomes 40.
            dlg.setProgress(0.4f);
            Assert.Equal(40, bar.value);
            dlg.setDownloadInfo("12/40 MB");
            dlg.setDownloadInfoVisible(false);
            // Hiding the download label leaves its text untouched.
            Assert.Equal("12/40 MB", dlg.lab_downinfo.text);
            Assert.False(dlg.lab_downinfo.visible);
        }

        [Fact]
        public void LoadingDialogSimpleModeHidesLayersAndNormalModeScalesThem()
        {
            var root = NewLoadingDialog(true).getUIRoot();
            // Simple mode hides all four layers, leaves gpUpper unscaled and loads no icon
            // texture.
            foreach (var name in new[] { "gpUpper", "gpLower", "n6", "n11" })
                Assert.False(root.GetChild(name).visible, name);
            Assert.Equal(new Vector2(1, 1), root.GetChild("gpUpper").scale);
            Assert.Null(((GLoader)root.GetChild("icon")).texture);

            // Resets the loop so the second GameLoading starts on a fresh loop.
            EngineLoop.Reset();
            var normal = NewLoadingDialog(false);
            root = normal.getUIRoot();
            Assert.True(root.GetChild("n11").visible);
            // 720 x 1280 is narrower than 0.75, so the scale is capped at 1 / 0.75.
            Assert.Equal(1 / 0.75f, normal.gpUpper.scale.x, 4);
            // The lower layer gets the same scale as the upper one.
            Assert.Equal(normal.gpUpper.scale, normal.gpLower.scale);
        }
    }
}
