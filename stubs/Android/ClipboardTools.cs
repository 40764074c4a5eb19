// Stand-in for the Java class com.rensavo.mobysdk.ClipboardTools: the device clipboard is one
// string kept for the run.
namespace com.rensavo.mobysdk
{
    public class ClipboardTools
    {
        static string s_text = string.Empty;

        public void copyTextToClipboard(object activity, string text)
        {
            s_text = text;
        }

        public string getTextFromClipboard()
        {
            return s_text;
        }
    }
}
