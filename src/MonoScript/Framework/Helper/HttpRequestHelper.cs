using System;
using System.Collections.Generic;
using System.Text;
using MonoScript.sources.Framework.Helper;

namespace MonoScript.Framework.Helper
{
    /// <summary>
    /// Requests to the SDK web server. The address is EvvorioSDKConfig.baseUrl when set, else the
    /// one for the app's branch, followed by the API; the app info the server needs and the
    /// params go in the query.
    /// </summary>
    public class HttpRequestHelper
    {
        /// <summary>
        /// cb gets 1 and the body on success, another code and the error on failure.
        /// </summary>
        public static void reqHttpWithParam(string api, Dictionary<string, string> param, Action<int, string> cb)
        {
            string baseUrl = string.IsNullOrEmpty(EvvorioSDKConfig.baseUrl) ? EvvorioSDKConfig.getBaseUrl() : EvvorioSDKConfig.baseUrl;
            SDKAppInfo info = EvvorioSDKConfig.appInfo;
            StringBuilder url = new StringBuilder(baseUrl).Append(api);
            url.Append("?appid=").Append(escape(info.appId));
            url.Append("&version=").Append(escape(info.versionName));
            url.Append("&platform=").Append(escape(info.platform));
            url.Append("&channel=").Append(escape(info.channel));
            if (param != null)
            {
                foreach (KeyValuePair<string, string> kv in param)
                {
                    url.Append('&').Append(escape(kv.Key)).Append('=').Append(escape(kv.Value));
                }
            }
            JavaHttpRequest.requestHttp(url.ToString(), cb);
        }

        static string escape(string value)
        {
            return Uri.EscapeDataString(value ?? string.Empty);
        }
    }
}
