/*
 * Tests the SDK glue against one local SdkWebServer shared by the whole class: update-URL checks,
 * reports posted to the server, the certificate validation callback, Java-side answers through
 * SDKInterface, error logging, the clipboard, branch-based base URLs and missing-asset reports.
 * Before each test the constructor fakes an Android player, creates the SDKInterface object,
 * points the SDK at the server and calls initSDK. Dispose puts the editor defaults back. Answers
 * that arrive later are awaited with stepUntil, which pumps engine frames until a condition holds.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using com.unity3d.player;
using MonoScript.sources.common.Other;
using SdkServer;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class SdkTests : IDisposable
    {
        /// <summary>
        /// Also the URL the update check is expected to hand back for a client that must update.
        /// </summary>
        const string DownloadUrl = "http://127.0.0.1/dl/game.apk";
        /// <summary>
        /// Static, so the server is created and started once for every test in the class and never
        /// stopped here. Its Reports list keeps growing across tests, which is why report checks
        /// count the matching entries first and then wait for that count to grow.
        /// </summary>
        static readonly SdkWebServer Server = startServer();

        static SdkWebServer startServer()
        {
            SdkWebServer server = new SdkWebServer("1.2.0", "1.1.0", DownloadUrl);
            server.Start();
            return server;
        }

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every test. The object
        /// must be named "SDKInterface", because messages are later sent to it by that name. The
        /// base URL is set before initSDK runs.
        /// </summary>
        public SdkTests()
        {
            EngineLoop.Reset();
            Application.platform = RuntimePlatform.Android;
            Application.isEditor = false;
            new GameObject("SDKInterface").AddComponent<SDKInterface>();
            EvvorioSDKConfig.baseUrl = Server.BaseUrl;
            RensaVoSDK.initSDK();
        }

        /// <summary>
        /// Puts back the editor platform, an empty base URL and a fresh SDKAppInfo, so later tests
        /// do not see this class's Android setup or stored app info.
        /// </summary>
        public void Dispose()
        {
            Application.platform = RuntimePlatform.WindowsEditor;
            Application.isEditor = true;
            EvvorioSDKConfig.baseUrl = string.Empty;
            EvvorioSDKConfig.appInfo = new SDKAppInfo();
        }

        /// <summary>
        /// Each pass runs one 0.02 s frame and then sleeps 5 ms, so the server thread gets time to
        /// answer. After 10 s the final assert fails with a message instead of looping forever.
        /// </summary>
        static void stepUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 10)
            {
                EngineLoop.Frame(0.02f);
                Thread.Sleep(5);
            }
            Assert.True(done(), "no answer in time");
        }

        /// <summary>
        /// The nullable tuple tells "callback not yet called" apart from any real answer.
        /// </summary>
        static (int ret, string url, bool audit) checkVersion(string version)
        {
            UnityPlayer.currentActivity.appInfo.versionName = version;
            (int, string, bool)? answer = null;
            PatchUpdateHelper.getUpdateUrl((ret, url, audit) => answer = (ret, url, audit));
            stepUntil(() => answer.HasValue);
            return answer.Value;
        }

        [Fact]
        public void GetUpdateUrl_AnswersWithUpdateUrl()
        {
            // Traced against this server, client 1.1.5 gets ret 1 with the download URL and no
            // audit, while 1.3.0 gets ret 1, an empty URL and the audit flag.
            Assert.Equal((1, DownloadUrl, false), checkVersion("1.1.5"));
            // A build under store review: audit, nothing to download.
            Assert.Equal((1, "", true), checkVersion("1.3.0"));
        }

        [Fact]
        public void GetUpdateUrl_BadAnswerIsReportedAndEditorAsksNothing()
        {
            // A client version of "bad" yields ret -3 with no URL, and a "request" report of type
            // "2" whose content starts with "content:{" is posted.
            int reports = Server.Reports.Count(r => r["tag"] == "request");
            Assert.Equal((-3, "", false), checkVersion("bad"));
            stepUntil(() => Server.Reports.Count(r => r["tag"] == "request") > reports);
            var report = Server.Reports.Last(r => r["tag"] == "request");
            Assert.Equal("2", report["type"]);
            Assert.StartsWith("content:{", report["content"]);

            // In the editor getUpdateUrl answers before it returns, with defUpdateUrl and no
            // frames needed, so answer can be read at once. The shared static is cleared again
            // before the assert.
            Application.isEditor = true;
            PatchUpdateHelper.defUpdateUrl = "def-url";
            (int, string, bool)? answer = null;
            PatchUpdateHelper.getUpdateUrl((ret, url, audit) => answer = (ret, url, audit));
            PatchUpdateHelper.defUpdateUrl = string.Empty;
            Assert.Equal((1, "def-url", false), answer.Value);
        }

        [Fact]
        public void CertificateCheck_RefusesNameMismatchAndUntrustedRoot()
        {
            // initVerCertificate installs a process-wide callback. The test keeps a reference to
            // it and clears the global, so later HTTP calls in other tests are not checked by it.
            // With no SSL errors the callback accepts even null arguments.
            PatchUpdateHelper.initVerCertificate();
            RemoteCertificateValidationCallback check = ServicePointManager.ServerCertificateValidationCallback;
            ServicePointManager.ServerCertificateValidationCallback = null;
            Assert.False(check(null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));
            Assert.True(check(null, null, null, SslPolicyErrors.None));

            using var key = RSA.Create(2048);
            using var selfSigned = new CertificateRequest("CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            using var chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            Assert.False(chain.Build(selfSigned));
            Assert.False(check(null, selfSigned, chain, SslPolicyErrors.RemoteCertificateChainErrors));
        }

        [Fact]
        public void SdkInterface_StoresJavaAnswersAndReachesSdkBridge()
        {
            UnityPlayer.currentActivity.appInfo.versionName = "1.4.0";
            SDKAppInfo got = null;
            // The SDKAppInfo handed to the callback is the same object stored in
            // EvvorioSDKConfig.appInfo, not a copy.
            RensaVoSDK.getAppInfo(info => got = info);
            stepUntil(() => got != null);
            Assert.Same(got, EvvorioSDKConfig.appInfo);
            Assert.Equal("1.4.0", got.versionName);

            // A network-state JSON sent to the SDKInterface object updates network_type in the
            // stored app info after some frames.
            UnityPlayer.UnitySendMessage("SDKInterface", "ongetNetState", "{\"network_type\":4}");
            stepUntil(() => EvvorioSDKConfig.appInfo.network_type == 4);

            // getOaid returns the cached value at once. While that value is empty it returns
            // empty, and a later frame fills it from the activity.
            EvvorioSDKConfig._oaid = string.Empty;
            UnityPlayer.currentActivity.oaid = "oaid-7";
            Assert.Equal(string.Empty, RensaVoSDK.getOaid());
            stepUntil(() => EvvorioSDKConfig._oaid != string.Empty);
            Assert.Equal("oaid-7", RensaVoSDK.getOaid());

            // Loads the Hotfix assembly so login goes through the hotfix bridge, which logs a
            // message containing "cmd":"login" and the account. The previous assembly and the log
            // hook are put back in finally even if the wait fails.
            Assembly hotfix = ILScriptSystem.Instance().HotfixAssembly;
            string bridged = null;
            Application.LogCallback onLog = (condition, stackTrace, type) => { if (condition.Contains("\"cmd\":\"login\"")) bridged = condition; };
            Application.logMessageReceived += onLog;
            try
            {
                ILScriptSystem.Instance().HotfixAssembly = Assembly.Load("Hotfix");
                UnityPlayer.currentActivity.account = "acc-1";
                RensaVoSDK.login();
                stepUntil(() => bridged != null);
                Assert.Contains("acc-1", bridged);
            }
            finally
            {
                Application.logMessageReceived -= onLog;
                ILScriptSystem.Instance().HotfixAssembly = hotfix;
            }
        }

        [Fact]
        public void LogErrorEvent_ReachesTheErrorLog()
        {
            string logged = null;
            Application.LogCallback onLog = (condition, stackTrace, type) => { if (type == LogType.Error) logged = condition; };
            Application.logMessageReceived += onLog;
            // The message is formatted from its placeholders and arguments and logged at Error
            // level.
            RensaVoSDK.logErrorEvent("load {0} failed: {1}", "bank", 3);
            Application.logMessageReceived -= onLog;
            Assert.Contains("load bank failed: 3", logged);
        }

        [Fact]
        public void CopyClipboard_CopyThenRead()
        {
            CopyClipboard.copyTextToClipboard("copied text");
            Assert.Equal("copied text", CopyClipboard.getTextFromClipboard());
        }

        [Fact]
        public void GetBaseUrl_ByBranch()
        {
            // Traced cases: branch 1 and branch 2 each give their own https host, or a plain-http
            // address when true is passed. Branch 3 still gives its https host when true is
            // passed. A null branch falls back to the branch 1 host.
            EvvorioSDKConfig.appInfo.branch = "1";
            Assert.Equal("https://api-qa.sdk.example/V1/", EvvorioSDKConfig.getBaseUrl());
            Assert.Equal("http://203.0.113.10/V1/", EvvorioSDKConfig.getBaseUrl(true));
            EvvorioSDKConfig.appInfo.branch = "2";
            Assert.Equal("https://api-cn.sdk.example/V1/", EvvorioSDKConfig.getBaseUrl());
            Assert.Equal("http://203.0.113.11/V1/", EvvorioSDKConfig.getBaseUrl(true));
            EvvorioSDKConfig.appInfo.branch = "3";
            Assert.Equal("https://api-en.sdk.example/V1/", EvvorioSDKConfig.getBaseUrl(true));
            EvvorioSDKConfig.appInfo.branch = null;
            Assert.Equal("https://api-qa.sdk.example/V1/", EvvorioSDKConfig.getBaseUrl(true));
        }

        [Fact]
        public void ResWatcher_ReportsMissingAsset()
        {
            int reports = Server.Reports.Count(r => r["tag"] == "down");
            // Keeps a root that an earlier test may have set, and otherwise uses the test output
            // directory.
            UnityFS.ResourceManager.rootPath ??= AppContext.BaseDirectory;
            UnityFS.ResourceManager.SetListener(new ResWatcher());
            UnityFS.ResourceManager.LoadAsset("Assets/data/no_such_asset.bytes");
            stepUntil(() => Server.Reports.Count(r => r["tag"] == "down") > reports);
            // Loading an asset that does not exist, with a ResWatcher listening, posts a "down"
            // report of type "1".
            Assert.Equal("1", Server.Reports.Last(r => r["tag"] == "down")["type"]);
        }
    }
}
