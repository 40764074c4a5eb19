/*
 * Holds process-wide SDK settings as static fields and maps the app info's branch value to one of
 * the fixed API base addresses. SDKInterface replaces appInfo and _oaid when the Java side reports
 * them.
 */
using UnityEngine;

public class EvvorioSDKConfig
{
    public static SDKAppInfo appInfo = new SDKAppInfo();
    public static string account = string.Empty;
    /// <summary>
    /// Empty until SDKInterface.ongetOaid stores the value; RensaVoSDK.getOaid reads it.
    /// </summary>
    public static string _oaid = string.Empty;
    public static string baseUrl = string.Empty;
    public static string lang = "zh";
    public static string resVersion = "1.0.0";

    private static string QA_BASE_URL = "https://api-qa.sdk.example/V1/";
    private static string QA_BACK_URL = "http://203.0.113.10/V1/";
    private static string CN_BASE_URL = "https://api-cn.sdk.example/V1/";
    private static string CN_BACK_URL = "http://203.0.113.11/V1/";
    private static string EN_BASE_URL = "https://api-en.sdk.example/V1/";

    /// <summary>
    /// Branch "1" picks QA, "2" CN and "3" EN; any other value, null included, falls back to the QA
    /// base address. Example: branch "2" with useBackUrl true yields the CN back address.
    /// </summary>
    public static string getBaseUrl(bool useBackUrl = false)
    {
        if(appInfo.branch == "1")
        {
            if(useBackUrl)
                return QA_BACK_URL;
            return QA_BASE_URL;
        }else if(appInfo.branch == "2")
        {
            if (useBackUrl)
                return CN_BACK_URL;
            return CN_BASE_URL;
        }else if(appInfo.branch == "3")
        {
            // This branch has no back address, so useBackUrl has no effect here.
            return EN_BASE_URL;
        }
        return QA_BASE_URL;
    }
}
