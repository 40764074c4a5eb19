using System.Diagnostics;
using System.Threading;
using MonoScript.xGame.Trie;
using Xunit;

namespace Game.Tests
{
    public class TrieTests
    {
        // init builds the tree on a thread; until it is done filterWords gives the text back.
        static TrieInst ready(TrieInst inst, string words)
        {
            inst.init(words + ";zz");
            var sw = Stopwatch.StartNew();
            while (inst.filterWords("zz") == "zz" && sw.ElapsedMilliseconds < 5000)
                Thread.Sleep(2);
            return inst;
        }

        [Fact]
        public void InitThenFilterWordsMasksBannedWords()
        {
            var inst = ready(TrieInst.inst, "bad;Evil");
            Assert.Equal("a *** and **** Day", inst.filterWords("a BAD and evil Day"));
        }

        [Fact]
        public void FilterRules()
        {
            Assert.Equal("bad", new TrieInst().filterWords("bad"));
            Assert.Equal("", new TrieInst().filterWords(null));

            var inst = ready(new TrieInst(), "bad;ab;abc;shitty;hit");
            // spaces and '&' are skipped while matching and kept in the output
            Assert.Equal("* *&*!", inst.filterWords("b a&d!"));
            // a miss restarts one character later; the shortest word wins
            Assert.Equal("x***", inst.filterWords("xbad"));
            Assert.Equal("**cd", inst.filterWords("abcd"));
            // the text ends inside the prefix "shit" of "shitty": "hit" is still masked
            Assert.Equal("S***", inst.filterWords("Shit"));
            Assert.Equal("******", inst.filterWords("shitty"));
        }

        [Fact]
        public void UnInitDropsTheFilterAndInitAgainFiltersOnlyWhenBuilt()
        {
            var inst = ready(new TrieInst(), "bad");
            inst.unInit();
            Assert.Equal("bad", inst.filterWords("bad"));
            ready(inst, "bad");
            lock (inst)
            {
                // The new tree's words are added, but while this lock is held it is not marked built.
                inst.init("evil");
                Thread.Sleep(50);
                Assert.Equal("bad evil", inst.filterWords("bad evil"));
            }
            ready(inst, "evil");
            Assert.Equal("bad ****", inst.filterWords("bad evil"));
        }
    }
}
