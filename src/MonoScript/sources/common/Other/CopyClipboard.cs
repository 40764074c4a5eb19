/*
 * Copies text to and reads text from the Android clipboard by calling a Java helper object through
 * Unity's Android bridge.
 */
using UnityEngine;
using Model;

namespace MonoScript.sources.common.Other
{
    public class CopyClipboard
    {
        /// <summary>
        /// The current activity, looked up once and reused by copyTextToClipboard.
        /// </summary>
        static AndroidJavaObject _mActivity = null;

        public CopyClipboard()
        {

        }

        static void initActivity()
        {
            if (null == _mActivity)
            {
                AndroidJavaClass jcs = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                _mActivity = jcs.GetStatic<AndroidJavaObject>("currentActivity");
            }
        }

        public static void copyTextToClipboard(string text)
        {
            initActivity();
            AndroidJavaObject Tools = new AndroidJavaObject("com.rensavo.mobysdk.ClipboardTools");
            // Without an activity, the copy is skipped silently.
            if (_mActivity == null) return;
            Tools.Call("copyTextToClipboard", _mActivity, text);
        }


        public static string getTextFromClipboard()
        {
            AndroidJavaObject Tools = new AndroidJavaObject("com.rensavo.mobysdk.ClipboardTools");

            AndroidJavaObject jcs = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jcs.GetStatic<AndroidJavaObject>("currentActivity");
            // The activity is fetched anew on each read and only gates the call. The Java method
            // is called without it, and a missing activity yields an empty string.
            if (currentActivity == null) return string.Empty;

            return Tools.Call<string>("getTextFromClipboard");
        }


    }
}
