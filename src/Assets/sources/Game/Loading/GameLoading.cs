/*
 * Runs the start-up flow as a component. Awake stores the instance in a static field for the
 * static getters. Start wires file logging, asset loading and the FairyGUI loader extension,
 * creates the SDK object and the loading panel, then starts a coroutine. One frame later the
 * coroutine asks PatchUpdateHelper for an update result. A result of 1 loads Hotfix.dll, plus an
 * ILRuntime domain when Define.IsILRuntime is set; 99 shows the force-update dialog; any other
 * value shows a retry dialog that runs the check again.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using Assets.sources.Game.Dialogs;
using FairyGUI;
using Model;
using MonoScript;
using MonoScript.Framework.Helper;
using MonoScript.Game.Dialogs;
using UnityEngine;

namespace Assets.sources.Game.Loading
{
    /// <summary>
    /// Start-up of the Mono side: joins the logger, asset loading, UI and SDK, shows the loading
    /// screen, checks for updates and loads the hot-fix assembly, which takes over from there.
    /// </summary>
    public class GameLoading : MonoBehaviour
    {
        /// <summary>
        /// Given by the host before the first frame; LoadingDialog reads it through isSimpleLoad.
        /// </summary>
        public bool simpleLoad = false;

        /// <summary>
        /// Set in Awake and cleared in OnDestroy only while it still points at this instance, so
        /// the static getters return false or null before Awake and after teardown.
        /// </summary>
        private static GameLoading s_inst;
        private LoadingDialog _loadDialog;

        public static bool isSimpleLoad()
        {
            return s_inst != null && s_inst.simpleLoad;
        }

        public static LoadingDialog getLoadDialog()
        {
            return s_inst != null ? s_inst._loadDialog : null;
        }

        private void Awake()
        {
            s_inst = this;
        }

        private void Start()
        {
            FileLogger.init();
            // The threaded event can fire on any thread, so FileLogger.init must run first;
            // OnDestroy unsubscribes before it destroys the logger, so no line arrives after the
            // file is closed.
            Application.logMessageReceivedThreaded += FileLogger.log;

            UnityFS.ResourceManager.SetListener(new ResWatcher());
            // Lets code that only knows ActionHelper load assets: name and extension are joined,
            // so "icon" with ".png" asks ResourceManager for "icon.png".
            ActionHelper.s_cb = (name, extension, type) => UnityFS.ResourceManager.LoadAsset(name + extension, type).GetObject();
            UIObjectFactory.SetLoaderExtension(typeof(TextureLoaderEx));

            new GameObject("SDKInterface").AddComponent<SDKInterface>();
            RensaVoSDK.initSDK();

            GameObject dialogObj = new GameObject("LoadingDialog");
            UIPanel panel = dialogObj.AddComponent<UIPanel>();
            panel.packagePath = "innerui/loadingInnerUI";
            panel.packageName = "loadingInnerUI";
            panel.componentName = "loading";
            // Kept in a field so the update callbacks and getLoadDialog reach the same dialog the
            // panel was built for.
            _loadDialog = dialogObj.AddComponent<LoadingDialog>();

            // The dialog builds its view in its own Start, so the check begins a frame later.
            StartCoroutine(startCheck());
        }

        private IEnumerator startCheck()
        {
            yield return null;
            checkUpdate();
        }

        private void checkUpdate()
        {
            // The callback may run later, after the request completes; each branch ends in exactly
            // one of loading, the force dialog or the retry dialog.
            PatchUpdateHelper.getUpdateUrl((int ret, string url, bool audit) =>
            {
                if (ret == 1)
                {
                    loadHotfix();
                }
                else if (ret == 99)
                {
                    ForceUpdateDlg.showForceDlgEx(url, _loadDialog.getUIRoot());
                }
                else
                {
                    // The retry button gets checkUpdate itself, so every failure can start a fresh
                    // request; no retry count is kept, so repeated failures repeat the dialog.
                    RetryDialog.show("检查更新失败:" + ret, "重试", checkUpdate);
                }
            });
        }

        private void loadHotfix()
        {
            _loadDialog.setProgress(0.5f);
            // Progress goes 0.5 and then 1; Assembly.LoadFrom throws when Hotfix.dll is absent,
            // which leaves the bar at 0.5.
            ILScriptSystem.Instance().HotfixAssembly = Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Hotfix.dll"));
            if (Define.IsILRuntime)
            {
                ILRuntime.Runtime.Enviorment.AppDomain app = new ILRuntime.Runtime.Enviorment.AppDomain();
                unsafe
                {
                    // The three Log methods are redirected to ILRedirection handlers, so
                    // interpreted calls to them skip normal reflection dispatch.
                    app.RegisterCLRMethodRedirection(typeof(Log).GetMethod("Debug"), ILRedirection.LogDebug);
                    app.RegisterCLRMethodRedirection(typeof(Log).GetMethod("Info"), ILRedirection.LogInfo);
                    app.RegisterCLRMethodRedirection(typeof(Log).GetMethod("Error"), ILRedirection.LogError);
                }
                ILRuntime.Runtime.Generated.CLRBindings.Initialize(app);
                // The domain is published only after redirections and bindings are registered, so
                // a reader of AppDomain never sees a half-configured one; when IsILRuntime is
                // false it stays unset.
                ILScriptSystem.Instance().AppDomain = app;
            }
            _loadDialog.setProgress(1f);
            Log.Info("hotfix loaded");
        }

        private void OnDestroy()
        {
            Application.logMessageReceivedThreaded -= FileLogger.log;
            // Runs after the handler is removed, so the logger is torn down with no threaded
            // callbacks still arriving.
            FileLogger.destroy();
            if (s_inst == this)
            {
                s_inst = null;
            }
        }
    }
}
