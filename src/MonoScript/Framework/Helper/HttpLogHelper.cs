/*
 * Packs the tag, content, numeric type, code and extra into query params for the server's
 * API/Log/report call through HttpRequestHelper, then reacts only to the answer's result code.
 */
using System.Collections.Generic;
using Model;

namespace MonoScript.Framework.Helper
{
    public enum ELogType
    {
        ELT_UpdateFail = 1,
        ELT_ReqDataError = 2,
    }

    /// <summary>
    /// Reports to the SDK web server's log API; a report that can't be sent is only logged.
    /// </summary>
    public static class HttpLogHelper
    {
        public static void reqHttpLog(string tag, string content, ELogType logType, int code, string extra)
        {
            Dictionary<string, string> param = new Dictionary<string, string>();
            param["tag"] = tag;
            param["content"] = content;
            // The type goes as the enum's number, so ELT_ReqDataError is sent as "2".
            param["type"] = ((int)logType).ToString();
            param["code"] = code.ToString();
            param["extra"] = extra;
            HttpRequestHelper.reqHttpWithParam("API/Log/report", param, (int ret, string resData) =>
            {
                // 1 means success in HttpRequestHelper's callback; any other code is logged with
                // the error text, and the report is not sent again.
                if (ret != 1)
                {
                    Log.Warning("reqHttpLog failed:" + ret + " " + resData);
                }
            });
        }
    }
}
