using System;
using System.Collections.Generic;
using Model;

namespace MonoScript.sources.Framework.Helper
{
    /// <summary>
    /// HTTP GET through the Java SDK: each request gets a fresh tag, and the answer that
    /// SDKInterface.onReceivedHttpResponse forwards runs the callback kept under its tag once.
    /// </summary>
    public class JavaHttpRequest
    {
        /// <summary>
        /// The Java answer: ret 1 with the body in data on success, another ret with the error on
        /// failure; code is the HTTP status (0 when no answer came).
        /// </summary>
        class HttpResponse
        {
            public string tag = null;
            public int ret = 0;
            public int code = 0;
            public string data = null;
        }

        static int s_tag = 0;
        static Dictionary<string, Action<int, string>> s_callbacks = new Dictionary<string, Action<int, string>>();

        public static void requestHttp(string url, Action<int, string> cb)
        {
            string tag;
            lock (s_callbacks)
            {
                tag = (++s_tag).ToString();
                s_callbacks[tag] = cb;
            }
            RensaVoSDK.requestHttp(url, tag);
        }

        public static void responseHttp(string json)
        {
            HttpResponse res = null;
            try
            {
                res = Sylania.JsonUtils.FromString<HttpResponse>(json);
            }
            catch (Exception e)
            {
                Log.Error("responseHttp bad answer:" + e.Message);
            }
            if (res == null || res.tag == null)
                return;

            Action<int, string> cb;
            lock (s_callbacks)
            {
                if (!s_callbacks.TryGetValue(res.tag, out cb))
                    return;
                s_callbacks.Remove(res.tag);
            }
            if (res.ret != 1)
                Log.Warning("http request failed:" + res.code + " " + res.data);
            if (cb != null)
                cb(res.ret, res.data);
        }
    }
}
