/*
 * Provides a shared word filter backed by a TrieTree that is filled on a background thread. init
 * swaps in a new empty tree and starts a thread that adds each ';'-separated entry of the content.
 * When that thread finishes, it marks the filter as created only if its tree is still the current
 * one. Until then, and after unInit, filterWords returns its input unchanged. Empty or null input
 * always yields an empty string.
 */
using System;
using System.Threading;
using UnityEngine;

namespace MonoScript.xGame.Trie
{
    public class TrieInst
    {
        private static TrieInst _inst;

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
            TrieTree tree = new TrieTree();
            // The filter is not built again until the new tree is filled.
            lock (this)
            {
                _created = false;
                _tree = tree;
            }
            // The thread is not joined; init returns true as soon as the thread starts.
            _initThread = new System.Threading.Thread(() => createTrieTree(tree, content));
            _initThread.Start();
            return true;
        }

        public void unInit()
        {
            lock (this)
            {
                _created = false;
                _tree = null;
            }
        }

        protected void createTrieTree(TrieTree tree, string content)
        {
            lock (tree)
            {
                int cnt = 0;
                // Empty segments are added too: "a;b;" splits into three entries, "a", "b" and "",
                // so cnt is 3.
                string[] arrStr = content.Split(';');
                foreach (string s in arrStr)
                {
                    cnt++;
                    tree.addWord(s);
                }

                UnityEngine.Debug.LogWarningFormat("shitlist total {0} ", cnt);
                // Set last, after every word is added, so filterWords uses the tree only once it
                // is filled; a tree that a later init or unInit replaced is not used.
                lock (this)
                {
                    if (tree == _tree)
                    {
                        _created = true;
                    }
                }
            }
        }
    }
}
