/*
 * Converts between values and text for logs, labels and comma-separated data: hex dumps of byte
 * and ushort arrays, short time, size and progress labels, and readers and writers for numbers,
 * colours, vectors, quaternions, lists and key|value maps. Composite readers split on ',' and pass
 * each part to the scalar Parse overloads, so one bad part falls back on its own while the other
 * parts still load. The scalar Parse overloads return the caller's default for null, empty or
 * unreadable text instead of throwing. Writers such as Vector3ToString, ArrayToString and
 * ArrayToStringDefault emit the comma form that the matching readers take back.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using IFix.Core;
using UnityEngine;
using UnityEngine.Networking;

namespace Sylania
{
    public static class ConvertUtils
    {
        public static int bor(int a, int b)
        {
            return a | b;
        }

        /// <summary>
        /// Sets bit b of a: sbor(4, 1) gives 4 | 2 = 6. C# masks an int shift count to its low five
        /// bits, so b = 32 sets bit 0.
        /// </summary>
        public static int sbor(int a, int b)
        {
            return a | (1 << b);
        }

        public static string EscapeURL(string text)
        {
            return UnityWebRequest.EscapeURL(text);
        }

        public static string UnEscapeURL(string text)
        {
            return UnityWebRequest.UnEscapeURL(text);
        }

        public static string GetDigitString(int i)
        {
            return StringUtils.GetDigitString(i);
        }

        /// <summary>
        /// Dumps every byte under the title "data:" by passing the array's own length; a null array
        /// throws when Length is read.
        /// </summary>
        [IDTag(1)]
        public static string Dump(byte[] data)
        {
            return ConvertUtils.Dump("data:", data, data.Length);
        }

        /// <summary>
        /// Writes the title, a line break, then each byte as two lowercase hex digits and a space,
        /// with a line break after every sixteenth byte.
        /// </summary>
        [IDTag(0)]
        public static string Dump(string title, byte[] data, int len)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(title);
            sb.AppendLine();
            // The count is clamped to the array, so a len past the end dumps the whole array, and
            // a zero or negative len leaves only the title. Example: 20 bytes with len 100 give
            // one row of 16 and one row of 4.
            for (int i = 0, num = Mathf.Min(data.Length, len); i < num; ++i)
            {
                sb.AppendFormat("{0:x2} ", data[i]);
                if ((i + 1) % 16 == 0)
                {
                    sb.AppendLine();
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Uses the same row layout as the byte dump, but a null array prints "null" after the
        /// title instead of throwing.
        /// </summary>
        [IDTag(2)]
        public static string Dump(string title, ushort[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(title);
            sb.AppendLine();
            if (data != null)
            {
                for (int i = 0, num = data.Length; i < num; ++i)
                {
                    // x2 is only a minimum width: 0x7 prints "07" but 0x1234 prints "1234", so
                    // columns stop lining up once values pass 0xff.
                    sb.AppendFormat("{0:x2} ", data[i]);
                    if ((i + 1) % 16 == 0)
                    {
                        sb.AppendLine();
                    }
                }
            }
            else
            {
                sb.Append("null");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes all values on one line with no title and no breaks, e.g. {1, 255} gives "01 ff ";
        /// null gives "null".
        /// </summary>
        [IDTag(3)]
        public static string Dump(ushort[] data)
        {
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                for (int i = 0, num = data.Length; i < num; ++i)
                {
                    sb.AppendFormat("{0:x2} ", data[i]);
                }
            }
            else
            {
                sb.Append("null");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads a boxed ushort or byte as ushort; null or any other boxed type, including int,
        /// gives 0.
        /// </summary>
        public static ushort ObjectToUInt16(object obj)
        {
            if (obj != null)
            {
                Type type = obj.GetType();
                // The exact-type test is needed because unboxing must name the boxed type itself:
                // casting a boxed byte straight to ushort would throw InvalidCastException.
                if (type == typeof(ushort))
                {
                    return (ushort)obj;
                }
                else if (type == typeof(byte))
                {
                    return (byte)obj;
                }
            }
            return 0;
        }

        public static string BytesToHexString(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            for (int i = 0; i < bytes.Length; i++)
            {
                // Two digits per byte, so the text can be split back into bytes.
                sb.AppendFormat("{0:x2}", bytes[i]);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Formats 24-hour hours without a leading zero, then two-digit minutes and seconds, e.g.
        /// 9:05:03 or 21:05:03.
        /// </summary>
        [IDTag(0)]
        public static string ReadableDateTime(DateTime dt)
        {
            return dt.ToString("H:mm:ss");
        }

        /// <summary>
        /// Same format, applied to the local time at the moment of the call.
        /// </summary>
        [IDTag(1)]
        public static string ReadableDateTime()
        {
            return DateTime.Now.ToString("H:mm:ss");
        }

        /// <summary>
        /// The int cast truncates toward zero, so 59.9 seconds shows as 00:59.
        /// </summary>
        [IDTag(1)]
        public static string ReadableTime(float seconds)
        {
            return ReadableTime((int)seconds);
        }

        /// <summary>
        /// Shows mm:ss below one hour: 75 gives "01:15" and 5 gives "00:05". From 3600 up it
        /// returns the plain count, e.g. "3600". Negative input takes the first branch.
        /// </summary>
        [IDTag(0)]
        public static string ReadableTime(int seconds)
        {
            if (seconds < 60)
            {
                return string.Format("00:{0:00}", seconds);
            }
            else if (seconds < 3600)
            {
                return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
            }
            else
            {
                return seconds.ToString();
            }
        }

        /// <summary>
        /// Picks one unit and truncates: 45 gives "45" with no unit, 90 gives "1m", 7200 gives "2h"
        /// and 90000 gives "1d".
        /// </summary>
        public static string ReadableSeconds(int sec)
        {
            if (sec < 60)
            {
                return string.Format("{0}", sec);
            }
            else if (sec < 3600)
            {
                return string.Format("{0}m", sec / 60);
            }
            else if (sec < 3600 * 24)
            {
                return string.Format("{0}h", sec / 3600);
            }
            else
            {
                return string.Format("{0}d", sec / (3600 * 24));
            }
        }

        /// <summary>
        /// Scales a 0 to 1 fraction to a rounded percent: 0.456 gives "46 %".
        /// </summary>
        public static string ReadableProgress(float value)
        {
            return string.Format("{0:0} %", value * 100);
        }

        /// <summary>
        /// KB uses integer division, so 1536 gives "1 KB". MB and GB use float division with one
        /// decimal, so 1572864 gives "1.5 MB". 1024 * 1024 * 1024 still fits in an int, so that
        /// bound does not overflow.
        /// </summary>
        [IDTag(0)]
        public static string ReadableBytes(int size)
        {
            if (size < 1024)
            {
                return size + " B";
            }
            else if (size < 1024 * 1024)
            {
                return string.Format("{0} KB", size / 1024);
            }
            else if (size < 1024 * 1024 * 1024)
            {
                return string.Format("{0:0.0} MB", size / (1024.0f * 1024.0f));
            }
            else
            {
                return string.Format("{0:0.0} GB", size / (1024.0f * 1024.0f * 1024.0f));
            }
        }

        /// <summary>
        /// Uses the same thresholds as the int form with long arithmetic. Everything from 1 GB up
        /// stays in GB, so 5 TB prints as "5120.0 GB".
        /// </summary>
        [IDTag(1)]
        public static string ReadableBytes(long size)
        {
            if (size < 1024L)
            {
                return size + " B";
            }
            else if (size < 1024L * 1024L)
            {
                return string.Format("{0} KB", size / 1024L);
            }
            else if (size < 1024L * 1024L * 1024L)
            {
                return string.Format("{0:0.0} MB", size / (1024.0f * 1024.0f));
            }
            else
            {
                return string.Format("{0:0.0} GB", size / (1024.0f * 1024.0f * 1024.0f));
            }
        }

        /// <summary>
        /// Reads "r,g,b" or "r,g,b,a" as floats. Fewer than three parts gives defVal, and each
        /// unreadable part becomes 1: "0.5,x,0" gives (0.5, 1, 0, 1). Parts after the fourth are
        /// ignored.
        /// </summary>
        [IDTag(1)]
        public static Color Parse(string valStr, Color defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            string[] vals = valStr.Split(',');
            int len = vals.Length;
            if (len < 3)
            {
                return defVal;
            }
            return new Color(Parse(vals[0], 1.0f), Parse(vals[1], 1.0f), Parse(vals[2], 1.0f), len > 3 ? Parse(vals[3], 1.0f) : 1.0f);
        }

        /// <summary>
        /// Reads "r,g,b[,a]" as bytes. A single part with no comma is read as hex and passed to
        /// ColorUtils.ARGB, and exactly two parts give defVal.
        /// </summary>
        [IDTag(3)]
        public static Color32 Parse(string valStr, Color32 defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            string[] vals = valStr.Split(',');
            int len = vals.Length;
            if (len < 3)
            {
                if (len == 1)
                {
                    // Convert.ToUInt32 with base 16 throws FormatException on non-hex text and
                    // OverflowException past 32 bits, so this path does not fall back to defVal.
                    uint argb = Convert.ToUInt32(valStr, 16);
                    return ColorUtils.ARGB(argb);
                }
                return defVal;
            }
            // Components are bytes from 0 to 255 and fall back to 0. A missing or unreadable alpha
            // becomes opaque 255, as in the Color overload.
            return new Color32(Parse(vals[0], (byte)0), Parse(vals[1], (byte)0), Parse(vals[2], (byte)0), vals.Length > 3 ? Parse(vals[3], (byte)255) : (byte)255);
        }

        /// <summary>
        /// Each missing or unreadable part keeps the matching component of defVal: "1,,3" with
        /// defVal (0, 5, 0) gives (1, 5, 3). Fewer than three parts returns defVal whole, and extra
        /// parts are ignored.
        /// </summary>
        [IDTag(4)]
        public static Vector3 Parse(string valStr, Vector3 defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            string[] vals = valStr.Split(',');
            if (vals.Length < 3)
            {
                return defVal;
            }
            return new Vector3(Parse(vals[0], defVal.x), Parse(vals[1], defVal.y), Parse(vals[2], defVal.z));
        }

        /// <summary>
        /// Works like the Vector3 form with two parts: each unreadable part keeps the matching
        /// component of defVal.
        /// </summary>
        [IDTag(5)]
        public static Vector2 Parse(string valStr, Vector2 defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            string[] vals = valStr.Split(',');
            if (vals.Length < 2)
            {
                return defVal;
            }
            return new Vector3(Parse(vals[0], defVal.x), Parse(vals[1], defVal.y));
        }

        /// <summary>
        /// Both outputs are 0 when the text is empty or has fewer than two parts. Each part goes
        /// through the int Parse, so "0x10,3" gives x = 16 and y = 3.
        /// </summary>
        public static void ReadVector2i(string valStr, out int x, out int y)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                x = y = 0;
                return;
            }
            string[] vals = valStr.Split(',');
            if (vals.Length < 2)
            {
                x = y = 0;
                return;
            }
            x = Parse(vals[0], 0);
            y = Parse(vals[1], 0);
        }

        /// <summary>
        /// Writes the "x,y" form that ReadVector2i reads.
        /// </summary>
        public static string WriteVector2i(int x, int y)
        {
            return string.Format("{0},{1}", x, y);
        }

        /// <summary>
        /// "0" and "1" are matched first. Otherwise bool.TryParse accepts "true" or "false" in any
        /// letter case, and anything else, such as "yes", returns defVal.
        /// </summary>
        [IDTag(7)]
        public static bool Parse(string valStr, bool defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            switch (valStr)
            {
                case "0":
                    return false;
                case "1":
                    return true;
                default:
                    bool res;
                    if (bool.TryParse(valStr, out res))
                    {
                        return res;
                    }
                    return defVal;
            }
        }

        /// <summary>
        /// Accepts decimal text or a lowercase "0x" prefix followed by hex digits; null, empty or
        /// unreadable text returns defVal.
        /// </summary>
        [IDTag(6)]
        public static int Parse(string valStr, int defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            int result;
            // Hex is read as a 32-bit pattern, so "0xFFFFFFFF" gives -1 and "0x7F" gives 127. An
            // uppercase "0X" prefix misses this test, the decimal parse below then fails, and the
            // result is defVal.
            if (valStr.StartsWith("0x") && int.TryParse(valStr.Substring(2, valStr.Length - 2), NumberStyles.HexNumber, null, out result))
            {
                return result;
            }
            if (int.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        /// <summary>
        /// Decimal only, from 0 to 255: "256", "-1" and "0x10" all return defVal.
        /// </summary>
        [IDTag(2)]
        public static byte Parse(string valStr, byte defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            byte result;
            if (byte.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        /// <summary>
        /// Decimal only; this overload does not recognise a hex prefix.
        /// </summary>
        [IDTag(8)]
        public static long Parse(string valStr, long defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            long result;
            if (long.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        /// <summary>
        /// Follows the same prefix rules as the int form, but "0xFFFFFFFF" gives 4294967295 and
        /// negative decimal text returns defVal.
        /// </summary>
        [IDTag(9)]
        public static uint Parse(string valStr, uint defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            uint result;
            if (valStr.StartsWith("0x") && uint.TryParse(valStr.Substring(2, valStr.Length - 2), NumberStyles.HexNumber, null, out result))
            {
                return result;
            }
            if (uint.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        /// <summary>
        /// Reads bare hex digits with no prefix: "ff" gives 255, while "0xff" fails the HexNumber
        /// parse and returns defVal.
        /// </summary>
        public static uint ParseHex(string valStr, uint defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            uint result;
            return uint.TryParse(valStr, NumberStyles.HexNumber, null, out result) ? result : defVal;
        }

        /// <summary>
        /// Parses with the current culture's number format, so the decimal separator depends on the
        /// running system's settings.
        /// </summary>
        [IDTag(0)]
        public static float Parse(string valStr, float defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            float result;
            if (float.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        [IDTag(10)]
        public static double Parse(string valStr, double defVal)
        {
            if (string.IsNullOrEmpty(valStr))
            {
                return defVal;
            }
            double result;
            if (double.TryParse(valStr, out result))
            {
                return result;
            }
            return defVal;
        }

        /// <summary>
        /// Joins elements with "," and no spaces, using each element's text. An empty list gives
        /// "", and a null element adds nothing between its commas.
        /// </summary>
        public static string ListToString<T>(List<T> list)
        {
            int n = list.Count;
            StringBuilder sb = new StringBuilder(n * 5);
            for (int i = 0; i < n; i++)
            {
                sb.Append(list[i]);
                if (i != n - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Array form of the same join. A null array throws at Length, whereas ArrayToString
        /// returns "" for null.
        /// </summary>
        public static string ListToString<T>(T[] list)
        {
            int n = list.Length;
            StringBuilder sb = new StringBuilder(n * 5);
            for (int i = 0; i < n; i++)
            {
                sb.Append(list[i]);
                if (i != n - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Never returns null: null or empty text gives an empty list. Every part is kept and
        /// unreadable ones become 0, so "1,x,3" gives [1, 0, 3].
        /// </summary>
        public static List<int> ParseIntList(string s)
        {
            List<int> result = new List<int>();
            if (!string.IsNullOrEmpty(s))
            {
                string[] values = s.Split(',');
                for (int i = 0; i < values.Length; i++)
                {
                    result.Add(ConvertUtils.Parse(values[i], 0));
                }
            }
            return result;
        }

        public static string ArrayToString<T>(T[] list)
        {
            if (list == null)
            {
                return string.Empty;
            }
            int n = list.Length;
            StringBuilder sb = new StringBuilder(n * 5);
            for (int i = 0; i < n; i++)
            {
                sb.Append(list[i]);
                if (i != n - 1)
                {
                    sb.Append(",");
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Works like ParseIntList but returns an array, and returns null instead of an empty
        /// result for null or empty text. "5,,7" gives [5, 0, 7].
        /// </summary>
        public static int[] ParseIntArray(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                string[] arr = s.Split(',');
                int len = arr.Length;
                int[] result = new int[len];
                for (int i = 0; i < len; i++)
                {
                    result[i] = ConvertUtils.Parse(arr[i], 0);
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Reads "key|value" pairs separated by commas, so "1|10,2|20" gives {1: 10, 2: 20}. Null
        /// or empty text returns null.
        /// </summary>
        public static Dictionary<int, int> StringToDict(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                Dictionary<int, int> dict = new Dictionary<int, int>();
                string[] cells = value.Split(',');
                for (int i = 0, len = cells.Length; i < len; i++)
                {
                    string[] items = cells[i].Split('|');
                    // A cell without exactly one '|' is skipped, so "3" or "1|2|3" adds nothing.
                    if (items.Length != 2)
                    {
                        continue;
                    }
                    int key = ConvertUtils.Parse(items[0], 0);
                    int val = ConvertUtils.Parse(items[1], 0);
                    // The first pair for a key wins, so "1|10,1|30" keeps 10. An unreadable key or
                    // value has already become 0 before this test.
                    if (!dict.ContainsKey(key))
                    {
                        dict.Add(key, val);
                    }
                }
                return dict;
            }
            return null;
        }

        /// <summary>
        /// Writes only the nonzero values, comma-separated, so [1, 0, 2] gives "1,2".
        /// StringToIntArrayDefault reads this back as a compacted array.
        /// </summary>
        public static string ArrayToStringDefault(int[] list)
        {
            if (list == null)
            {
                return string.Empty;
            }
            int n = list.Length;
            StringBuilder sb = new StringBuilder(n * 5);
            for (int i = 0; i < n; i++)
            {
                int val = list[i];
                if (val != 0)
                {
                    sb.Append(val);
                    // The comma test uses the index, not the last value written, so [1, 2, 0]
                    // gives "1,2,". The empty part after the last comma parses as 0 and is dropped
                    // when read back.
                    if (i != n - 1)
                    {
                        sb.Append(",");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Keeps only nonzero, readable values in order: "0,5,x,7" gives [5, 7]. Returns null when
        /// the text is null or empty or when no value survives.
        /// </summary>
        public static int[] StringToIntArrayDefault(string s)
        {
            if (!string.IsNullOrEmpty(s))
            {
                string[] arr = s.Split(',');
                int len = arr.Length;
                int[] result = new int[len];
                int num = 0;
                for (int i = 0; i < len; i++)
                {
                    string val = arr[i];
                    // Plain "0" is skipped without parsing; other text that reads as 0, such as
                    // "00" or "0x0", is dropped by the next test.
                    if (val != "0")
                    {
                        int value = ConvertUtils.Parse(val, 0);
                        if (value != 0)
                        {
                            result[num++] = value;
                        }
                    }
                }
                if (num == 0)
                {
                    return null;
                }
                // The array was sized for every part; this trims it to the values kept.
                Array.Resize(ref result, num);
                return result;
            }
            return null;
        }

        /// <summary>
        /// Split keeps empty parts, so "a,,b" gives three entries with an empty middle one.
        /// </summary>
        public static string[] ParseStringArray(string values)
        {
            return values.Split(',');
        }

        /// <summary>
        /// This overload is chosen over the generic form for string[] arguments. Null gives "", and
        /// a null entry adds nothing between its commas.
        /// </summary>
        public static string ArrayToString(string[] values)
        {
            if (values == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(values.Length * 5);
            for (int i = 0; i < values.Length; ++i)
            {
                sb.Append(values[i]);
                if (i < values.Length - 1)
                {
                    sb.Append(',');
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Writes the result of ColorUtils.ARGB as text. StringToColor reads it back through the
        /// uint Parse, which takes decimal or "0x" hex and gives 0 for unreadable text.
        /// </summary>
        public static string ColorToString(Color32 c)
        {
            return ColorUtils.ARGB(c).ToString();
        }

        public static Color32 StringToColor(string color)
        {
            return ColorUtils.ARGB(ConvertUtils.Parse(color, 0U));
        }

        public static string ColorToHexString(Color32 c)
        {
            return ColorUtils.ARGB(c).ToString("x");
        }

        /// <summary>
        /// Reads bare hex digits through ParseHex, so a "0x" prefix or unreadable text passes 0 to
        /// ColorUtils.ARGB.
        /// </summary>
        public static Color32 HexStringToColor(string color)
        {
            return ColorUtils.ARGB(ConvertUtils.ParseHex(color, 0U));
        }

        /// <summary>
        /// Floats are written with the current culture, the same culture the float Parse reads
        /// with, so text written and read on one system round-trips.
        /// </summary>
        public static string Vector2ToString(Vector2 v2)
        {
            return string.Format("{0},{1}", v2.x, v2.y);
        }

        [IDTag(1)]
        public static Vector2 StringToVector2(string v2)
        {
            return StringToVector2(v2, Vector2.zero);
        }

        /// <summary>
        /// Unlike Parse(string, Vector2), an unreadable part becomes 0 rather than the matching
        /// defaultValue component. defaultValue is used only for empty text or fewer than two
        /// parts, so "1,x" gives (1, 0).
        /// </summary>
        [IDTag(0)]
        public static Vector2 StringToVector2(string v2, Vector2 defaultValue)
        {
            if (string.IsNullOrEmpty(v2))
            {
                return defaultValue;
            }
            string[] arr = v2.Split(',');
            if (arr.Length < 2)
            {
                return defaultValue;
            }
            return new Vector2(Parse(arr[0], 0f), Parse(arr[1], 0f));
        }

        public static string Vector3ToString(Vector3 v3)
        {
            return string.Format("{0},{1},{2}", v3.x, v3.y, v3.z);
        }

        /// <summary>
        /// Returns Vector3.zero for empty text or fewer than three parts. Unreadable parts become
        /// 0, and parts after the third are ignored.
        /// </summary>
        [IDTag(0)]
        public static Vector3 StringToVector3(string v3)
        {
            if (string.IsNullOrEmpty(v3))
            {
                return Vector3.zero;
            }
            string[] arr = v3.Split(',');
            if (arr.Length < 3)
            {
                return Vector3.zero;
            }
            return new Vector3(Parse(arr[0], 0f), Parse(arr[1], 0f), Parse(arr[2], 0f));
        }

        /// <summary>
        /// defVal replaces only a missing value; unreadable parts still become 0, not defVal's
        /// components.
        /// </summary>
        [IDTag(1)]
        public static Vector3 StringToVector3(string v3, Vector3 defVal)
        {
            if (string.IsNullOrEmpty(v3))
            {
                return defVal;
            }
            string[] arr = v3.Split(',');
            if (arr.Length < 3)
            {
                return defVal;
            }
            return new Vector3(Parse(arr[0], 0f), Parse(arr[1], 0f), Parse(arr[2], 0f));
        }

        /// <summary>
        /// Reads "x,y,z" Euler angles in degrees for Quaternion.Euler. Empty text or fewer than
        /// three parts gives Quaternion.identity.
        /// </summary>
        public static Quaternion EulerStringToQuaternion(string q)
        {
            if (string.IsNullOrEmpty(q))
            {
                return Quaternion.identity;
            }
            string[] arr = q.Split(',');
            if (arr.Length < 3)
            {
                return Quaternion.identity;
            }
            return Quaternion.Euler(Parse(arr[0], 0f), Parse(arr[1], 0f), Parse(arr[2], 0f));
        }

        /// <summary>
        /// eulerAngles reports angles from 0 to 360, so reading the text back through
        /// EulerStringToQuaternion gives an equivalent rotation, though the numbers can differ from
        /// the ones first used.
        /// </summary>
        public static string QuaternionToEulerString(Quaternion q)
        {
            Vector3 euler = q.eulerAngles;
            return string.Format("{0},{1},{2}", euler.x, euler.y, euler.z);
        }

        /// <summary>
        /// Reads the four raw components x, y, z and w in that order, without normalising them.
        /// Fewer than four parts gives Quaternion.identity. QuaternionToString writes the same
        /// order.
        /// </summary>
        public static Quaternion StringToQuaternion(string q)
        {
            if (string.IsNullOrEmpty(q))
            {
                return Quaternion.identity;
            }
            string[] arr = q.Split(',');
            if (arr.Length < 4)
            {
                return Quaternion.identity;
            }
            return new Quaternion(Parse(arr[0], 0f), Parse(arr[1], 0f), Parse(arr[2], 0f), Parse(arr[3], 0f));
        }

        public static string QuaternionToString(Quaternion q)
        {
            return string.Format("{0},{1},{2},{3}", q.x, q.y, q.z, q.w);
        }

        /// <summary>
        /// A null array gives null rather than an empty list.
        /// </summary>
        public static List<T> ArrayToList<T>(T[] a)
        {
            return a != null ? new List<T>(a) : null;
        }

        /// <summary>
        /// With a list, appends a in place and returns that same list object. Without one, copies a
        /// into a new list, or returns null when a is null too. A null a with a non-null list
        /// throws ArgumentNullException from AddRange.
        /// </summary>
        public static List<T> ArrayToList<T>(List<T> list, T[] a)
        {
            if (list == null)
            {
                return a != null ? new List<T>(a) : null;
            }
            else
            {
                list.AddRange(a);
                return list;
            }
        }

        /// <summary>
        /// A missing name gives default(T), which for value types cannot be told apart from a
        /// stored default; the overload below takes an explicit fallback instead.
        /// </summary>
        public static T GetValue<T>(Dictionary<string, T> map, string name)
        {
            T result;
            return map.TryGetValue(name, out result) ? result : default(T);
        }

        public static T GetValue<T>(Dictionary<string, T> map, string name, T defaultValue)
        {
            T result;
            return map.TryGetValue(name, out result) ? result : defaultValue;
        }
    }
}
