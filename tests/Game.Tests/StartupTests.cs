/*
 * Drives the GameLoading start-up flow against a fresh SdkWebServer for each test. The constructor
 * fakes an Android player, moves persistent data to a temp folder, points resources and UnityFS at
 * the source tree, starts the server and turns on ILRuntime mode. start clears any loaded hotfix
 * assembly and AppDomain, adds a GameLoading object, and hands off to runUntil. runUntil pumps
 * frames until the load dialog's UI root meets a predicate. The single test runs three starts in a
 * row: a current client, a client that must update, and a server that cannot be reached.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Assets.sources.Game.Loading;
using FairyGUI;
using SdkServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class StartupTests : IDisposable
    {
        const string DownloadUrl = "http://127.0.0.1/dl/game.apk";
        /// <summary>
        /// One server per test instance, unlike SdkTests; Dispose stops it.
        /// </summary>
        readonly SdkWebServer _server = new SdkWebServer("1.2.0", "1.1.0", DownloadUrl);

        public StartupTests()
        {
            EngineLoop.Reset();
            Application.platform = RuntimePlatform.Android;
            Application.isEditor = false;
            // Files written during start-up go under the system temp directory.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "startup-tests");
            Resources.rootPath = Path.Combine(DialogTests.SrcDir(), "Assets", "Resources");
            UnityFS.ResourceManager.rootPath = DialogTests.SrcDir();
            _server.Start();
            Model.Define.IsILRuntime = true;
        }

        public void Dispose()
        {
            EngineLoop.Reset();
            _server.Stop();
            Application.platform = RuntimePlatform.WindowsEditor;
            Application.isEditor = true;
            EvvorioSDKConfig.baseUrl = string.Empty;
        }

        // Starts GameLoading for a client version and runs frames until the loading root shows done().
        static GComponent start(string version, Func<GComponent, bool> done)
        {
            com.unity3d.player.UnityPlayer.currentActivity.appInfo.versionName = version;
            // Cleared so the start-up flow loads the hotfix assembly and AppDomain again and the
            // asserts see this run's result.
            ILScriptSystem.Instance().HotfixAssembly = null;
            ILScriptSystem.Instance().AppDomain = null;
            new GameObject("GameLoading").AddComponent<GameLoading>();
            return runUntil(done);
        }

        static GComponent runUntil(Func<GComponent, bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Null until GameLoading has created its load dialog.
            Func<GComponent> root = () => GameLoading.getLoadDialog() != null ? GameLoading.getLoadDialog().getUIRoot() : null;
            while ((root() == null || !done(root())) && watch.Elapsed.TotalSeconds < 10)
            {
                EngineLoop.Frame(0.02f);
                Thread.Sleep(5);
            }
            // Checked again after the loop, so a timeout fails with a message rather than
            // returning a root that does not meet the condition.
            Assert.True(root() != null && done(root()), "the start-up flow did not get there in time");
            return root();
        }

        static bool loaded(GComponent root)
        {
            // A progress value of 100 or more counts as finished loading.
            return root.GetChild("prog_load").asProgress.value >= 100;
        }

        [Fact]
        public void StartUp_LoadsHotfixForcesUpdateOrRetries()
        {
            EvvorioSDKConfig.baseUrl = _server.BaseUrl;
            // Client 1.2.0 loads fully, and the hotfix AppDomain comes up with redirections and
            // field bindings registered.
            start("1.2.0", loaded);
            Assert.Equal("Hotfix", ILScriptSystem.Instance().HotfixAssembly.GetName().Name);
            Assert.NotEmpty(ILScriptSystem.Instance().AppDomain.Redirections);
            Assert.NotEmpty(ILScriptSystem.Instance().AppDomain.FieldBindings);

            EngineLoop.Reset();
            // Client 1.0.0 stops at the "main" dialog, whose apply button opens the download URL;
            // no hotfix assembly is loaded.
            GComponent root = start("1.0.0", r => r.GetChild("main") != null);
            root.GetChild("main").asCom.GetChild("btnApply").onClick.Call();
            Assert.Equal(DownloadUrl, Application.lastOpenedURL);
            Assert.Null(ILScriptSystem.Instance().HotfixAssembly);

            EngineLoop.Reset();
            // Nothing listens on port 1, so the request fails and the dialog appears before
            // loading ends. Once the base URL points back at the server, apply retries, loading
            // completes, the dialog goes away and the hotfix assembly is present.
            EvvorioSDKConfig.baseUrl = "http://127.0.0.1:1/";
            root = start("1.2.0", r => r.GetChild("main") != null);
            Assert.False(loaded(root));
            EvvorioSDKConfig.baseUrl = _server.BaseUrl;
            root.GetChild("main").asCom.GetChild("btnApply").onClick.Call();
            runUntil(loaded);
            Assert.Null(root.GetChild("main"));
            Assert.NotNull(ILScriptSystem.Instance().HotfixAssembly);
        }
    }
}
