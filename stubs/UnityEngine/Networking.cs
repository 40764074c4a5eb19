// Stand-in for Unity's UnityEngine.Networking: URL escaping (for real, UTF-8 percent-encoding with '+' for a space,
// as Unity's EscapeURL) and the download handler that holds a response body.
using System;
using System.Text;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        public static string EscapeURL(string s)
        {
            return s == null ? null : Uri.EscapeDataString(s).Replace("%20", "+");
        }

        public static string UnEscapeURL(string s)
        {
            return s == null ? null : Uri.UnescapeDataString(s.Replace('+', ' '));
        }
    }

    public class DownloadHandler
    {
        private readonly byte[] _data;

        public DownloadHandler(byte[] data) { _data = data; }

        public byte[] data { get { return _data; } }
        public string text { get { return _data == null ? null : Encoding.UTF8.GetString(_data); } }
    }
}
