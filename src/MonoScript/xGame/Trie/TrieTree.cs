/*
 * Stores lowercase words in a prefix tree and masks occurrences of them in text. getFrequency
 * follows a word's path and returns -1 if the path is absent, 0 if it is only a prefix, or the
 * word's frequency. filterTightenWords uses that result to collect the indexes of matched
 * characters. filterWords removes spaces and '&' before scanning, then maps the hits back and
 * replaces those original characters with '*'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
/// <summary>
/// Trie树（前缀树）
/// </summary>
namespace MonoScript.xGame.Trie
{
    public class TrieTree
    {
        private TrieNode _root;

        private int charCount;

        public TrieTree()
        {
            _root = new TrieNode(char.MaxValue, 0);
            charCount = 0;
        }

        public TrieNode Root
        {
            get { return _root; }
        }

        /// <summary>
        /// 添加单字
        /// </summary>
        /// <param name="ch"></param>
        public void addWord(char ch)
        {
            var node = _root.addChild(ch);
            node.increaseFrequency();
            node.WordEnded = true;
        }

        /// <summary>
        /// 添加一个词
        /// </summary>
        /// <param name="word"></param>
        public void addWord(string word)
        {
            // Only insertion lowercases. getFrequency compares characters as given, so callers
            // must lowercase first, as filterWords does.
            word = word.ToLower();
            if (word.Length == 1)
            {
                addWord(word[0]);
                ++charCount;
                return;
            }

            char[] chars = word.ToCharArray();
            TrieNode node = _root;

            charCount += chars.Length;

            for (int i = 0; i < chars.Length; ++i)
            {
                var next = node.addChild(chars[i]);
                // Every node on the path is incremented. Adding "ab" and "abc" leaves 'a' and 'b'
                // at 2 and 'c' at 1, so getFrequency("ab") returns 2. An empty word skips the loop
                // and marks the root as ended.
                next.increaseFrequency();
                node = next;
            }

            node.WordEnded = true;
        }

        /// <summary>
        /// 获得字频
        /// </summary>
        /// <param name="ch"></param>
        /// <returns>-1表示不存在，0代表是前缀，大于0表示频率</returns>
        public int getFrequency(char ch)
        {
            if (_root.Children == null)
            {
                return -1;
            }

            TrieNode node = _root.Children.FirstOrDefault(n => n.Character == ch);
            if (node == null)
            {
                return -1;
            }

            if (!node.WordEnded)
            {
                return 0;
            }

            return node.Frequency;
        }
        
        /// <summary>
        /// 获得词频
        /// </summary>
        /// <param name="word"></param>
        /// <returns>-1表示不存在，0代表是词的前缀，大于0表示词语频率</returns>
        public int getFrequency(string word)
        {
            if (word.Length == 1)
            {
                return getFrequency(word[0]);
            }

            char[] chars = word.ToCharArray();
            TrieNode node = _root;

            TrieNode tmp;
            for (int i = 0; i < chars.Length; ++i)
            {
                if (node.Children == null)
                {
                    return -1;
                }

                tmp = node.Children.FirstOrDefault(n => n.Character == chars[i]);
                if (tmp == null)
                {
                    return -1;
                }

                node = tmp;
            }

            // Ending on a node without WordEnded means the text is only a prefix of stored words,
            // which returns 0.
            if (node.WordEnded)
            {
                return node.Frequency;
            }

            return 0;
        }

        /// <summary>
        /// 匹配词语
        /// </summary>
        /// <param name="words"></param>
        /// <returns>-1表示不存在，0代表是词的前缀，大于0表示词语频率</returns>
        private int matchWords(string words)
        {
            return getFrequency(words);
        }

        /// <summary>
        /// 过滤词
        /// </summary>
        /// <param name="words"></param>
        /// <returns>过滤器提取到的字下标集合</returns>
        public List<int> filterTightenWords(string words)
        {
            List<int> list = new List<int>();

            if (string.IsNullOrEmpty(words))
            {
                return list;
            }

            int start = 0;

            int j = start;

            while (true)
            {
                // Trace with only "ab" stored: "xab" checks "x" (-1), then "a" (0), then "ab" (2),
                // and returns [1, 2].
                string str = words.Substring(start, j - start + 1);

                int ret = matchWords(str);

                // The first ended word wins, so the shortest match from start is taken. With "a"
                // and "ab" both stored, "ab" marks only index 0, and scanning resumes at 1.
                if (ret > 0)
                {
                    for (int i = start; i <= j; ++i)
                    {
                        list.Add(i);
                    }

                    start = j + 1;
                    j = start;
                }
                else if (ret == 0)
                {
                    ++j;
                }
                else
                {
                    ++start;
                    j = start;
                }

                // When j runs past the end while still on a prefix, the scan retries from the next
                // start, so a word inside that unfinished prefix is still found.
                if (j >= words.Length)
                {
                    ++start;
                    j = start;
                }

                // Each pass either raises start or raises j, and j is reset once it reaches the
                // end, so the loop always terminates.
                if (start >= words.Length) break;
            }

            return list;
        }

        /// <summary>
        /// 过滤词
        /// </summary>
        /// <param name="words"></param>
        /// <returns>过滤器过滤后的字符串</returns>
        public string filterWords(string words)
        {
            char[] sChars = words.ToCharArray();
            char[] chars = words.ToLower().ToCharArray();

            List<int> l_indexMap = new List<int>();

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < chars.Length; ++i)
            {
                // Each kept character's original index is stored, so l_indexMap[k] maps position k
                // of txt back into words.
                if (words[i] != ' ' && words[i] != '&')
                {
                    sb.Append(chars[i]);
                    l_indexMap.Add(i);
                }
            }

            string txt = sb.ToString();

            List<int> l_mapIndex = this.filterTightenWords(txt);
            for (int i = 0; i < l_mapIndex.Count; ++i)
            {
                int idx = l_mapIndex[i];

                int charsIdx = l_indexMap[idx];

                // Example: with "ab" stored, "A b" gives txt "ab", l_indexMap [0, 2] and matches
                // [0, 1]. Positions 0 and 2 are masked, so the result is "* *".
                sChars[charsIdx] = '*';
            }

            string result = new string(sChars);

            return result;
        }
    }
}
