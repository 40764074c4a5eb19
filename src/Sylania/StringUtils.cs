using System.Collections.Generic;
using UnityEngine;
using System;
using System.Xml.Serialization;
using System.Text;
namespace Sylania
{
	/// <summary>
	/// Static helpers sharing one pool of StringBuilders. The pool is a plain static list without
	/// locking, so callers must stay on one thread.
	/// </summary>
	public static class StringUtils
	{
		/// <summary>
		/// Free and ReturnValue add to the end and GetBuilder takes from the front. A builder
		/// returned twice would be handed to two callers at once.
		/// </summary>
		static LinkedList<StringBuilder> _sbs = new LinkedList<StringBuilder>();

		public const int DigitsStrMax = 100;

		static string[] _digits = new string[DigitsStrMax];

		static Encoding _gb2312;

		static StringUtils()
		{
			for (int index = 0; index < DigitsStrMax; index++)
			{
				_digits[index] = index.ToString();
			}
			Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
			_gb2312 = Encoding.GetEncoding("GB2312");
		}

		/// <summary>
		/// Values 0 to 99 reuse cached strings and allocate nothing. Anything else, negatives
		/// included, falls back to ToString.
		/// </summary>
		public static string GetDigitString(int val)
		{
			return val >= 0 && val < DigitsStrMax ? _digits[val] : val.ToString();
		}

		/// <summary>
		/// 获取字符串的拼音
		/// </summary>
		/// <param name="strText"></param>
		/// <returns></returns>
		public static string GetChineseSpell(string strText)
		{
			// Maps each character on its own to an initial letter, or keeps it unchanged.
			int len = strText.Length;
			string myStr = string.Empty;

			for (int i = 0; i < len; i++)
			{
				myStr += _GetCharSpell(strText.Substring(i, 1));
			}

			return myStr;
		}

		private static string _GetCharSpell(string cnChar)
		{
			// The table below is laid out in GB2312 codes, so the character is read as GB2312.
			byte[] arrCN = _gb2312.GetBytes(cnChar);
			if (arrCN.Length > 1)
			{
				int area = arrCN[0];
				int pos = arrCN[1];
				// The first two bytes form one big-endian number, e.g. bytes 0x12 and 0x34 give
				// 0x1234 = 4660.
				int code = (area << 8) + pos;
				// Ascending start values. Entry i opens the range that maps to letter 'A' + i, and
				// each range ends where the next begins. Equal neighbours make an empty range, so
				// those letters are never returned.
				int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614,
      48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387,
      51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481 };
				for (int i = 0; i < 26; i++)
				{
					int max = 55290;
					if (i != 25) max = areacode[i + 1];
					if (areacode[i] <= code && code < max)
					{
						byte[] bResult = new byte[1] { (byte)(65 + i) };
						return System.Text.Encoding.Default.GetString(bResult);
					}
				}

				// Codes below the first entry or at or above the fixed upper bound come back
				// unchanged, as do single-byte characters.
				return cnChar;
			}
			else
			{
				return cnChar;
			}
		}

		/// <summary>
		/// expr holds prefixes split on '/'. Two parts pick by val &gt;= 0 or &lt; 0; three parts
		/// pick by positive, zero or negative. The negative branch prints the absolute value: (-5,
		/// "+/-") gives "-5" and (0, "up/even/down") gives "even0". Any other part count yields
		/// "(EXPR_ERROR:" + expr + ")".
		/// </summary>
		public static string GetSignVars(int val, string expr)
		{
			string[] strs = expr.Split('/');
			if (strs.Length == 2)
			{
				if (val >= 0)
				{
					return strs[0] + val.ToString();
				}
				else
				{
					return strs[1] + (-val).ToString();
				}
			}
			else if (strs.Length == 3)
			{
				if (val > 0)
				{
					return strs[0] + val.ToString();
				}
				else if (val == 0)
				{
					return strs[1] + val.ToString();
				}
				else
				{
					return strs[2] + (-val).ToString();
				}
			}
			else
			{
				return Combine("(EXPR_ERROR:", expr, ")");
			}
		}

		/****替换带表达式的text，如{0?a:b}表示替换{0}位置为a或b，{s?{0>0?x:y}:{0<0?m:n}}***/

		//替换并返回结果字符串，该接口会一直替换直到无替换内容为止
		public static string Replace(string text, Func<string, string> handler)
		{
			int index = 0, expr = 0;
			StringBuilder sb = GetBuilder();
			_ReplaceEx(text, 0, text.Length, ref index, ref expr, sb, handler, null);
			return ReturnValue(sb);
		}

		//替换并返回结果字符串，该接口会一直替换直到无替换内容为止
		public static string ReplaceEx(string text, Func<string, string> handler, Func<string, bool> expr)
		{
			int index = 0, exprIndex = 0;
			StringBuilder sb = GetBuilder();
			_ReplaceEx(text, 0, text.Length, ref index, ref exprIndex,
				sb, handler, expr);
			return ReturnValue(sb);
		}

		/// <summary>
		/// Recursive scanner. "{key}" becomes handler(key). "{key?a:b}" becomes a when expr(key) is
		/// true, else b, and "{key?a}" becomes a or nothing. With expr null every condition counts
		/// as false. Inner groups are resolved first. Returns the index of the closing '}' (or
		/// length), and the caller's loop steps past it.
		/// </summary>
		private static int _ReplaceEx(string text, int index, int length,
							  ref int question, ref int toggle,
							  StringBuilder builder,
							  Func<string, string> handler,
							  Func<string, bool> expr)
		{
			char c;
			for (; index < length; ++index)
			{
				c = text[index];
				switch (c)
				{
					case '{':
						{
							StringBuilder sbInner = GetBuilder();
							// -1 means this group saw no '?' or ':'. Without '?' the whole text,
							// ':' included, goes to handler.
							int expr1 = -1;
							int expr2 = -1;
							index = _ReplaceEx(text, index + 1, length,
								ref expr1, ref expr2, sbInner, handler, expr);

							string expText = ReturnValue(sbInner);
							if (expr1 != -1)
							{
								// Example: "{0?x:y}" gives expText "0?x:y" with markers 1 and 3,
								// so "x" when expr("0") is true, else "y".
								string key = expText.Substring(0, expr1);
								// A ':' before the '?' belongs to the key, so only one after it splits the values.
								if (expr != null && expr(key))
								{
									if (expr2 > expr1)
									{
										string value = expText.Substring(expr1 + 1, expr2 - expr1 - 1);
										builder.Append(value);
									}
									else
									{
										string value = expText.Substring(expr1 + 1);
										builder.Append(value);
									}
								}
								else if (expr2 > expr1)
								{
									string value = expText.Substring(expr2 + 1);
									builder.Append(value);
								}
							}
							else
							{
								builder.Append(handler(expText));
							}
							break;
						}
					case '?':
						{
							// Offsets are taken after earlier groups were substituted, so they
							// match expText. A later '?' or ':' overwrites an earlier one.
							question = builder.Length;
							builder.Append(c);
							break;
						}
					case ':':
						{
							toggle = builder.Length;
							builder.Append(c);
							break;
						}
					case '}':
						{
							// An unmatched '}' also ends the top-level scan, and text after it is
							// not copied.
							return index;
						}
					default:
						{
							builder.Append(c);
							break;
						}
				}
			}
			return index;
		}

		/// <summary>
		/// 格式化一个字符串，仅带一个值的格式化  =  format("fmt",value);
		/// </summary>
		/// <typeparam name="T">值类型</typeparam>
		/// <param name="fmt">格式化字符串</param>
		/// <param name="value">类型值</param>
		/// <returns>格式化结果</returns>
		public static string AsString<T>(string fmt, T value)
		{
			StringBuilder sb = GetBuilder();
			sb.AppendFormat(fmt, value);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 将一个对象转换为string
		/// </summary>
		/// <typeparam name="T">值类型</typeparam>
		/// <param name="value">类型值</param>
		/// <returns>字符串</returns>
		public static string AsString<T>(T value)
		{
			StringBuilder sb = GetBuilder();
			sb.Append(value);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 将value解析为float，若失败则返回defVal
		/// </summary>
		/// <param name="val">字符串</param>
		/// <param name="defVal">默认值</param>
		/// <returns>结果</returns>
		public static float Parse(string val, float defVal)
		{
			float value;
			// TryParse uses the current culture, so "1.5" falls back to defVal where ',' is the
			// decimal mark. A null val also gives defVal.
			return float.TryParse(val, out value) ? value : defVal;
		}

		/// <summary>
		/// 将value解析为int，若失败则返回defVal
		/// </summary>
		/// <param name="val">字符串</param>
		/// <param name="defVal">默认值</param>
		/// <returns>结果</returns>
		public static int Parse(string val, int defVal)
		{
			int value;
			return int.TryParse(val, out value) ? value : defVal;
		}

		/// <summary>
		/// 将value解析为double，若失败则返回defVal
		/// </summary>
		/// <param name="val">字符串</param>
		/// <param name="defVal">默认值</param>
		/// <returns>结果</returns>
		public static double Parse(string val, double defVal)
		{
			double value;
			return double.TryParse(val, out value) ? value : defVal;
		}

		/// <summary>
		/// 将value解析为short，若失败则返回defVal
		/// </summary>
		/// <param name="val">字符串</param>
		/// <param name="defVal">默认值</param>
		/// <returns>结果</returns>
		public static short Parse(string val, short defVal)
		{
			short value;
			return short.TryParse(val, out value) ? value : defVal;
		}

		/// <summary>
		/// 将value解析为long，若失败则返回defVal
		/// </summary>
		/// <param name="val">字符串</param>
		/// <param name="defVal">默认值</param>
		/// <returns>结果</returns>
		public static long Parse(string val, long defVal)
		{
			long value;
			return long.TryParse(val, out value) ? value : defVal;
		}

		/// <summary>
		/// 获取一个int数组第index项
		/// </summary>
		/// <param name="obj">数组</param>
		/// <param name="index">序号</param>
		/// <returns>array[index]</returns>
		public static int GetArrayItem(int[] obj, int index)
		{
			// A null array or an out-of-range index yields 0 instead of throwing.
			return obj != null && index >= 0 && index < obj.Length ? obj[index] : 0;
		}

		/// <summary>
		/// 拼接字符串
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <param name="a1"></param>
		/// <param name="a2"></param>
		/// <returns>a1+a2</returns>
		public static string Combine<T1, T2>(T1 a1, T2 a2)
		{
			StringBuilder sb = GetBuilder();
			sb.Append(a1);
			sb.Append(a2);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 拼接字符串
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <typeparam name="T3"></typeparam>
		/// <param name="a1"></param>
		/// <param name="a2"></param>
		/// <param name="a3"></param>
		/// <returns>a1+a2+a3</returns>
		public static string Combine<T1, T2, T3>(T1 a1, T2 a2, T3 a3)
		{
			StringBuilder sb = GetBuilder();
			sb.Append(a1);
			sb.Append(a2);
			sb.Append(a3);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 拼接字符串
		/// </summary>
		/// <typeparam name="T1"></typeparam>
		/// <typeparam name="T2"></typeparam>
		/// <typeparam name="T3"></typeparam>
		/// <typeparam name="T4"></typeparam>
		/// <param name="a1"></param>
		/// <param name="a2"></param>
		/// <param name="a3"></param>
		/// <param name="a4"></param>
		/// <returns>a1+a2+a3+a4</returns>
		public static string Combine<T1, T2, T3, T4>(T1 a1, T2 a2, T3 a3, T4 a4)
		{
			StringBuilder sb = GetBuilder();
			sb.Append(a1);
			sb.Append(a2);
			sb.Append(a3);
			sb.Append(a4);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 获取一个StringBuilder
		/// <remarks>若不调用Free，则等同于new，不影响其他地方的功能性</remarks>
		/// </summary>
		/// <returns>new StringBuilder</returns>
		public static StringBuilder GetBuilder()
		{
			// If the pool is empty a new builder is made, so a builder never returned only costs
			// garbage.
			LinkedListNode<StringBuilder> node = _sbs.First;
			if (node != null)
			{
				_sbs.Remove(node);
				return node.Value;
			}
			return new StringBuilder();
		}

		/// <summary>
		/// 释放一个StringBuilder
		/// </summary>
		/// <remarks>若从GetBuilder获取的sb，请务必调用Free回收，否则会增大gc压力</remarks>
		/// <param name="sb">StringBuilder</param>
		public static void Free(StringBuilder sb)
		{
			// Clears the text but keeps capacity. sb must not be used after this.
			sb.Length = 0;
			_sbs.AddLast(sb);
		}


		/// <summary>
		/// 格式化一个字符串，带一个值的格式化  =  format("fmt",value);
		/// </summary>
		/// <param name="fmt">格式化字符串</param>
		/// <param name="value1">对象</param>
		/// <returns>格式化结果</returns>
		public static string Format(string fmt, object value1)
		{
			StringBuilder sb = GetBuilder();
			sb.AppendFormat(fmt, value1);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 格式化一个字符串，带两个值的格式化  =  format("fmt",value1,value2);
		/// </summary>
		/// <param name="fmt">格式化字符串</param>
		/// <param name="value1">对象1</param>
		/// <param name="value2">对象2</param>
		/// <returns>格式化结果</returns>
		public static string Format(string fmt, object value1, object value2)
		{
			StringBuilder sb = GetBuilder();
			sb.AppendFormat(fmt, value1, value2);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 格式化一个字符串，带三个值的格式化  =  format("fmt",value1,value2,value3);
		/// </summary>
		/// <param name="fmt">格式化字符串</param>
		/// <param name="value1">对象1</param>
		/// <param name="value2">对象2</param>
		/// <param name="value3">对象3</param>
		/// <returns>格式化结果</returns>
		public static string Format(string fmt, object value1, object value2, object value3)
		{
			StringBuilder sb = GetBuilder();
			sb.AppendFormat(fmt, value1, value2, value3);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 格式化一个字符串，带n（可变长度）值的格式化  =  format("fmt",values);
		/// </summary>
		/// <param name="fmt">格式化字符串</param>
		/// <param name="values">可变长值</param>
		/// <returns>格式化结果</returns>
		public static string Format(string fmt, params object[] values)
		{
			StringBuilder sb = GetBuilder();
			sb.AppendFormat(fmt, values);
			return ReturnValue(sb);
		}

		/// <summary>
		/// 将一个可释放的StringBuilder转为string
		/// </summary>
		/// <param name="sb">StringBuilder</param>
		/// <returns>str</returns>
		public static string ReturnValue(StringBuilder sb)
		{
			// Copies the text out before clearing, then pools sb. The caller must not touch sb
			// afterwards.
			string result = sb.ToString();
			sb.Length = 0;
			_sbs.AddLast(sb);
			return result;
		}

		/// <summary>
		/// 如果不是以suffix结尾，则将suffix拼到后面
		/// </summary>
		/// <param name="val">本体字符串</param>
		/// <param name="suffix">增加后缀字符串</param>
		/// <returns></returns>
		public static string Append(string val, string suffix)
		{
			// An empty suffix always counts as present, so val comes back unchanged.
			if (val.EndsWith(suffix))
			{
				return val;
			}
			return Combine(val, suffix);
		}

		/// <summary>
		/// 移除字符串头部BOM
		/// </summary>
		/// <param name="text">字符串</param>
		/// <returns>被移除BOM后的字符串</returns>
		public static string StripBOM(string text)
		{
			// Removes only one leading U+FEFF.
			if (String.IsNullOrEmpty(text) || text[0] != 0xFEFF) return text;
			else return text.Substring(1);
		}

		/// <summary>
		/// 格式化字符串
		/// </summary>
		/// <param name="str">"{}-{}_{}"</param>
		/// <param name="args">1,2,3</param>
		/// <returns>"1-2_3"</returns>
		public static string strParamsFormat(string str, params object[] args)
		{
			// Matches braces holding no space or brace, "{}" included. Each match takes the next
			// argument in order whatever its name. Matches beyond the arguments log an error and
			// become empty.
			string regularStr = @"{([^{ }]*)}";
			int idx = 0;
			System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(regularStr);
			//使用MatchEvaluator获取匹配的子串  
			return regex.Replace(str, m => {
				if (idx < args.Length)
				{
					return args[idx++] + "";
				}
				else
				{
					Debug.LogErrorFormat("strParamsFormat {0} {1} ", str, idx);
				}
				return String.Empty;
			});
		}

		public static void Cleanup()
		{
			// Builders still checked out rejoin the pool when returned.
			_sbs.Clear();
		}
	}
}
