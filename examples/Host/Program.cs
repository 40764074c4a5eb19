// The example that plays Unity's part: it sets the Unity stand-in up as an Android device, points the
// asset folders at src/Assets, starts the SDK server stand-in on 127.0.0.1, creates the GameLoading
// start object and runs the frame loop until the start-up flow ends, printing what happened.
// Usage: dotnet run --project examples/Host -- [newestVersion] [oldestVersion] [clientVersion]
using System;
using System.IO;
using System.Threading;
using Assets.sources.Game.Loading;
using FairyGUI;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        string newest = args.Length > 0 ? args[0] : "1.0.0";
        string oldest = args.Length > 1 ? args[1] : "1.0.0";
        string client = args.Length > 2 ? args[2] : newest;

        string src = Directory.GetCurrentDirectory();
        while (!File.Exists(Path.Combine(src, "Game.sln")))
            src = Path.GetDirectoryName(src);
        src = Path.Combine(src, "src");

        Application.platform = RuntimePlatform.Android;
        Application.isEditor = false;
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-host");
        UnityFS.ResourceManager.rootPath = src;
        Resources.rootPath = Path.Combine(src, "Assets", "Resources");

        SdkServer.SdkWebServer server = new SdkServer.SdkWebServer(newest, oldest, "http://127.0.0.1/download/game.apk");
        server.Start();
        EvvorioSDKConfig.baseUrl = server.BaseUrl;
        com.unity3d.player.UnityPlayer.currentActivity.appInfo.versionName = client;
        Model.Define.IsILRuntime = true;
        Console.WriteLine("SDK server at " + server.BaseUrl + ", newest " + newest + ", oldest " + oldest + ", client " + client);

        new GameObject("GameLoading").AddComponent<GameLoading>();
        string state = string.Empty;
        for (int frame = 0; frame < 300 && state == string.Empty; frame++)
        {
            EngineLoop.Frame(1f / 30f);
            Thread.Sleep(20);
            state = describe();
        }
        Console.WriteLine(state == string.Empty ? "The start-up flow did not end within 300 frames." : state);
        server.Stop();
        return 0;
    }

    // What is on the loading screen once the flow has ended, or "" while it goes on.
    static string describe()
    {
        var dialog = GameLoading.getLoadDialog();
        GComponent root = dialog != null ? dialog.getUIRoot() : null;
        if (root == null)
            return string.Empty;
        GObject panel = root.GetChild("main");
        if (panel != null && panel.asCom.GetChild("title").asTextField.text != null)
            return "Retry dialog on screen: " + panel.asCom.GetChild("title").asTextField.text;
        if (panel != null)
            return "Force-update dialog on screen; its button opens the download URL.";
        double progress = root.GetChild("prog_load").asProgress.value;
        if (progress >= 100f)
            return "Loading at " + progress + "%, hot-fix assembly " + ILScriptSystem.Instance().HotfixAssembly.GetName().Name
                + " loaded, ILRuntime domain " + (ILScriptSystem.Instance().AppDomain != null ? "ready" : "not used") + ".";
        return string.Empty;
    }
}
