/*
 * Wraps calls from C# into the Android activity, by method name, through Unity's Java bridge.
 * initEnv looks up the activity once and caches it. The typed callJava<T> looks it up on demand,
 * while the void callJava relies on initSDK having done so. Results that come back later, such as
 * app info and the oaid, arrive through SDKInterface, which fills EvvorioSDKConfig and calls the
 * stored _getAppInfo callback. Off Android, or with no activity, calls only log, and typed calls
 * return the default value.
 */
using System;
using UnityEngine;

public class RensaVoSDK
{
    /// <summary>
    /// Holds one pending callback. A later getAppInfo replaces it, and SDKInterface calls it each
    /// time app info arrives.
    /// </summary>
    public static System.Action<SDKAppInfo> _getAppInfo;
    private static AndroidJavaObject _mActivity = null;
    private static bool m_UseSDKLogin = true;

    public static void initSDK()
    {
        //获取activity
        initEnv();
        callJava("initSDK", null);
    }

    public static void getAppInfo(System.Action<SDKAppInfo> cb)
    {
        RensaVoSDK._getAppInfo = cb;
        RensaVoSDK.callJava("getAppInfo", null);
    }

    public static string getOaid()
    {
        // The first call only asks Java for the oaid and returns an empty string. Once
        // SDKInterface.ongetOaid has stored the value, later calls return it.
        if(string.IsNullOrEmpty(EvvorioSDKConfig._oaid))
        {
            RensaVoSDK.callJava("getOaid", null);
            return string.Empty;
        }
        return EvvorioSDKConfig._oaid;
    }

    public static void login()
    {
        callJava("login", null);
    }

    public static void logEvent(string strAction, string strEvent = "")
    {
        string[] args = new string[2];
        args[0] = strAction;
        args[1] = strEvent;
        callJava("logEvent", args);
    }

    /// <summary>
    /// Goes to BuglyAgent's log, not to the Java side.
    /// </summary>
    public static void logErrorEvent(string format, params object[] args)
    {
        BuglyAgent.PrintLog(LogSeverity.LogError, format, args);
    }

    public static void requestHttp(string url,string tag)
    {
        string[] args = new string[2];
        args[0] = url;
        args[1] = tag;
        callJava("requestHttp", args);
    }

    public static string getVar(string key)
    {
        try
        {
            // Exceptions are caught inside callJava<T>, so a failed or skipped call returns null
            // here rather than an empty string.
            return callJava<string>("getVar", new string[] { key });
        }
        catch (Exception)
        {

        }
        return string.Empty;
    }

    private static void initEnv()
    {
        // Skipped off Android or once an activity is cached, so repeated calls only log.
        if (m_UseSDKLogin && Application.platform == RuntimePlatform.Android && null == _mActivity)
        {
            AndroidJavaClass jcs = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            _mActivity = jcs.GetStatic<AndroidJavaObject>("currentActivity");
        }
        Model.Log.Info("use sdk:" + m_UseSDKLogin + "activity:" + ((null == _mActivity) ? false : true));
    }

    public static void callJava(string strFuncName, object[] args = null)
    {
        Model.Log.Info("callSDK func:" + strFuncName);
        if (m_UseSDKLogin)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                if (null != _mActivity)
                {
                    try
                    {
                        // A null args array calls the Java method with no parameters.
                        if (args != null)
                            _mActivity.Call(strFuncName, args);
                        else
                            _mActivity.Call(strFuncName);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError("callJava:" + strFuncName + " msg:" + ex.Message);
                    }
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {

            }
        }
        else
        {
            Debug.Log("## Ignore CallJava:" + strFuncName);
        }
    }

    public static int callJavaInt(string strFuncName, object[] args = null)
    {
        // Returns 0 when the call is skipped or fails. In the same cases, callJavaBool returns
        // false and callJavaString returns null.
        return callJava<int>(strFuncName, args);
    }

    public static bool callJavaBool(string strFuncName, object[] args = null)
    {
        return callJava<bool>(strFuncName, args);
    }

    public static string callJavaString(string strFuncName, object[] args = null)
    {
        return callJava<string>(strFuncName, args);
    }

    private static T callJava<T>(string strFuncName, object[] args = null)
    {
        if (m_UseSDKLogin)
        {
            if (Application.platform == RuntimePlatform.Android)
            {
                // Unlike the void callJava, this overload fetches the activity on demand.
                if (null == _mActivity)
                {
                    initEnv();
                }
                if (null != _mActivity)
                {
                    try
                    {
                        if (args != null)
                            return _mActivity.Call<T>(strFuncName, args);
                        return _mActivity.Call<T>(strFuncName);
                    }
                    catch (Exception ex)
                    {
                        Debug.LogError("callJava:" + strFuncName + " msg:" + ex.Message);
                    }
                }
            }
            else if (Application.platform == RuntimePlatform.IPhonePlayer)
            {

            }
        }
        else
        {
            Debug.Log("## Ignore CallJava:" + strFuncName);
        }

        return default(T);
    }
}

public class SDKAppInfo
{
    public string appId = "YOUR_APP_ID";
    public string appKey;
    public string versionName;
    public string versionCode;
    public string network_operatorname;
    public int network_type;
    public string uuid;
    public string idfv;
    public string deployid;
    public string packageid;
    /// <summary>
    /// These defaults hold until app info from Java replaces the whole object; branch selects the
    /// API address in EvvorioSDKConfig.getBaseUrl.
    /// </summary>
    public string platform = "1";
    public string channel = "999";
    public string branch;
}

public class OaidInfo
{
    public string oaid = string.Empty;
}

public class NetInfo
{
    public int network_type = 0;
}
