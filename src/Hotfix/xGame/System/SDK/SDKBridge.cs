using Model;

namespace Hotfix.xGame.System.SDK
{
	/// <summary>
	/// Receives the messages the Java SDK sends through SDKInterface.onReceivedJavaMsg.
	/// </summary>
	public class SDKBridge
	{
		public static void receivedMsg(string json)
		{
			Log.Info("sdk msg:" + json);
		}
	}
}
