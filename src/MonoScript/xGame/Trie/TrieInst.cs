using System;
using System.Threading;
using UnityEngine;

namespace MonoScript.xGame.Trie
{
    public class TrieInst
    {
        private static TrieInst _inst;

        protected string _content;
        protected TrieTree _tree;
        protected bool _created = false;
        protected System.Threading.Thread _initThread;

        public TrieInst()
        {
        }

        static public TrieInst inst
        {
            get
            {
                if (_inst == null)
                {
                    _inst = new TrieInst();
                }
                return _inst;
            }
        }

        /// <summary>
        /// Returns the input unchanged until the background build finishes; null or empty input
        /// gives an empty string.
        /// </summary>
        public string filterWords(string inputWords)
        {
            if (string.IsNullOrEmpty(inputWords))
            {
                return string.Empty;
            }
            if (_created)
            {
                return _tree.filterWords(inputWords);
            }
            return inputWords;
        }

        public bool init(string content)
        {
            _content = content;
            _tree = new TrieTree();
            // Building runs on a new thread, so init returns at once; its true does not mean the
            // tree is ready.
            _initThread = new System.Threading.Thread(createTrieTree);
            _initThread.Start();
            return true;
        }

        public void unInit()
        {
        }

        protected void createTrieTree()
        {
            lock (_tree)
            {
                int cnt = 0;
                // Words are split on ';'; an empty piece from a trailing or doubled ';' is still
                // added and counted, e.g. "a;b;" counts 3.
                string[] arrStr = _content.Split(';');
                foreach (string s in arrStr)
                {
                    cnt++;
                    _tree.addWord(s);
                }

                UnityEngine.Debug.LogWarningFormat("shitlist total {0} ", cnt);
                // Set last, after every word is added, so filterWords uses the tree only once it
                // is filled.
                _created = true;
            }
        }
    }
}
