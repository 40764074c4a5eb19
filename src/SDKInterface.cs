/*
 * Receives JSON strings from the Java side and routes them. General messages go to a static method
 * fetched from ILScriptSystem on first use, and HTTP responses go to JavaHttpRequest. App info,
 * oaid and network state are stored into EvvorioSDKConfig.
 */
using UnityEngine;
using Model;

public class SDKInterface : MonoBehaviour
{
	private IStaticMethod recvJavaMsg;
	

	public SDKInterface()
	{

	}

	// Use this for initialization
	void Start()
	{

	}

	//初始化
	void initMethods()
	{
		if(recvJavaMsg == null)
		{
			recvJavaMsg = ILScriptSystem.Instance().getStaticMethod("Hotfix.xGame.System.SDK.SDKBridge", "receivedMsg", 1);
		}
	}

	protected void onReceivedJavaMsg(string json)
	{
		initMethods();
		if (recvJavaMsg != null)
		{
			recvJavaMsg.Run(json);
		}
	}

	protected void onReceivedHttpResponse(string json)
	{
		MonoScript.sources.Framework.Helper.JavaHttpRequest.responseHttp(json);
	}

	protected void onGetAppinfo(string json)
	{
		// App info is parsed and stored only while a getAppInfo callback is set. The callback is
		// not cleared, so each later message calls it again.
		if(RensaVoSDK._getAppInfo!=null)
		{
			SDKAppInfo res = JsonUtility.FromJson<SDKAppInfo>(json);
			EvvorioSDKConfig.appInfo = res;
			RensaVoSDK._getAppInfo(res);
		}
		// Forwarded only if onReceivedJavaMsg has already looked the method up.
		if (recvJavaMsg != null)
		{
			recvJavaMsg.Run(json);
		}
	}
	protected void ongetOaid(string json)
	{
        Log.Info("oaid:" + json);
        if (!string.IsNullOrEmpty(json))
		{
			OaidInfo oaidInfo = JsonUtility.FromJson<OaidInfo>(json);
			if(oaidInfo!=null)
			{
				EvvorioSDKConfig._oaid = oaidInfo.oaid;
			}
		}
	}

	protected void ongetNetState(string json)
	{
		if (!string.IsNullOrEmpty(json))
		{
			NetInfo netInfo = JsonUtility.FromJson<NetInfo>(json);
			if (netInfo != null && EvvorioSDKConfig.appInfo != null)
			{
				EvvorioSDKConfig.appInfo.network_type = netInfo.network_type;
			}
		}
	}
}
