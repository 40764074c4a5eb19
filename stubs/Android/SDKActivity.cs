// Stand-in for the game's Android activity with the Java SDK calls (com.rensavo.mobysdk): answers go
// back the way the Java SDK sends them, by UnitySendMessage to the GameObject "SDKInterface".
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;
using com.unity3d.player;

namespace com.rensavo.mobysdk
{
    /// <summary>The app info getAppInfo reports (the fields of the game's SDKAppInfo).</summary>
    public class AppInfo
    {
        public string appId = "1";
        public string appKey = "";
        public string versionName = "1.0.0";
        public string versionCode = "1";
        public string network_operatorname = "";
        public int network_type = 1;
        public string uuid = "";
        public string idfv = "";
        public string deployid = "";
        public string packageid = "";
        public string platform = "1";
        public string channel = "999";
        public string branch = "1";
    }

    public class SDKActivity
    {
        const string Receiver = "SDKInterface";
        static readonly JsonSerializerOptions s_json = new JsonSerializerOptions { IncludeFields = true };
        static readonly HttpClient s_http = new HttpClient { Timeout = TimeSpan.FromSeconds(20) };

        public AppInfo appInfo = new AppInfo();
        public string oaid = "";
        public string account = "";
        public Dictionary<string, string> vars = new Dictionary<string, string>();

        public void initSDK()
        {
        }

        public void getAppInfo()
        {
            UnityPlayer.UnitySendMessage(Receiver, "onGetAppinfo", JsonSerializer.Serialize(appInfo, s_json));
        }

        public void getOaid()
        {
            UnityPlayer.UnitySendMessage(Receiver, "ongetOaid", JsonSerializer.Serialize(new Dictionary<string, string> { { "oaid", oaid } }));
        }

        public void login()
        {
            var msg = new Dictionary<string, string> { { "cmd", "login" }, { "account", account } };
            UnityPlayer.UnitySendMessage(Receiver, "onReceivedJavaMsg", JsonSerializer.Serialize(msg));
        }

        public void logEvent(string action, string evt)
        {
            Console.WriteLine("[sdk] logEvent " + action + " " + evt);
        }

        public string getVar(string key)
        {
            string value;
            return vars.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>A GET on a worker thread; the answer holds the tag, ret (1 for a 2xx answer, else
        /// -1), the HTTP status in code and the body, or the error, in data.</summary>
        public void requestHttp(string url, string tag)
        {
            Task.Run(async () =>
            {
                var res = new Dictionary<string, object> { { "tag", tag } };
                try
                {
                    using (HttpResponseMessage answer = await s_http.GetAsync(url))
                    {
                        res["ret"] = answer.IsSuccessStatusCode ? 1 : -1;
                        res["code"] = (int)answer.StatusCode;
                        res["data"] = await answer.Content.ReadAsStringAsync();
                    }
                }
                catch (Exception e)
                {
                    res["ret"] = -1;
                    res["code"] = 0;
                    res["data"] = e.Message;
                }
                UnityPlayer.UnitySendMessage(Receiver, "onReceivedHttpResponse", JsonSerializer.Serialize(res));
            });
        }
    }
}
