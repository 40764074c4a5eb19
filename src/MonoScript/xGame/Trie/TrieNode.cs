/*
 * A prefix-tree node holds one character, its depth, a parent link, a lazily created child set and
 * a count of inserted words passing through it. addChild keeps at most one child per character and
 * links that child back to this node. getWord climbs those parent links to rebuild the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MonoScript.xGame.Trie
{
    /// <summary>
    /// Trie树（前缀树）节点
    /// </summary>
    public class TrieNode
    {
        public char Character;

        private int _depth;

        private TrieNode _parent;

        public bool WordEnded;

        private HashSet<TrieNode> _children;

        private int _frequency;

        public TrieNode(char ch, int depth)
        {
            Character = ch;

            _depth = depth;
        }

        public int Depth
        {
            get { return _depth; }
        }

        public TrieNode Parent
        {
            get { return _parent; }

            set { _parent = value; }
        }

        public HashSet<TrieNode> Children
        {
            get { return _children; }
        }

        public TrieNode findChildNode(char ch)
        {
            if (_children != null)
            {
                // Lookup scans the set linearly by character. TrieNode keeps default reference
                // equality, so the HashSet only stops the same node object from being added twice.
                return _children.FirstOrDefault(n => n.Character == ch);
            }

            return null;
        }

        public TrieNode addChild(char ch)
        {
            TrieNode child = null;
            if (_children != null)
            {
                child = _children.FirstOrDefault(n => n.Character == ch);
            }

            if (child != null)
            {
                return child;
            }

            child = new TrieNode(ch, Depth + 1);

            child.Parent = this;

            if (_children == null) _children = new HashSet<TrieNode>();

            _children.Add(child);

            return child;
        }

        public int Frequency
        {
            get { return _frequency; }
        }

        public void increaseFrequency()
        {
            ++_frequency;
        }

        public string getWord()
        {
            TrieNode node = this;
            string str = string.Empty;
            // The loop stops before the parentless root, so the root's character never appears in
            // the word. Called on the root, it returns an empty string.
            while (node.Parent != null)
            {
                str = node.Character + str;
                node = node.Parent;
            }

            return str;
        }

        public override string ToString()
        {
            return Convert.ToString(Character);
        }
    }
}
