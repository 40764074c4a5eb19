// Stand-in for the Java class com.unity3d.player.UnityPlayer (Unity's Android player): the current
// activity and UnitySendMessage, which hands a message to a GameObject on the main thread.
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        /// <summary>The game's activity; one for the whole run, the host sets its values.</summary>
        public static com.rensavo.mobysdk.SDKActivity currentActivity = new com.rensavo.mobysdk.SDKActivity();

        public static void UnitySendMessage(string gameObjectName, string methodName, string message)
        {
            EngineLoop.RunOnMainThread(() => GameObject.Find(gameObjectName)?.SendMessage(methodName, message));
        }
    }
}
