/*
 * Unit tests that pin down the behaviour of static helpers and extension methods. They cover
 * string substitution and formatting, typed parsing with fallback defaults, and text round trips
 * for colours, vectors and quaternions. They also cover readable sizes and times, hex dumps, XML
 * output, directory creation and GameObject hierarchy helpers. Each fact calls the helpers
 * directly and compares concrete results, so the expected values serve as the reference for
 * malformed, overflowing, null and empty input. Engine-dependent facts start with
 * EngineLoop.Reset, and the sprite fact advances one EngineLoop.Frame before checking its
 * callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Sylania;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    public class StringUtilsTests
    {
        [Fact]
        public void ReplaceResolvesNestedGroups()
        {
            // The handler echoes each key in angle brackets, so the output shows exactly which key
            // text reached it; x:y arrives whole, colon included.
            Func<string, string> h = k => "<" + k + ">";
            Assert.Equal("a<0>b<x:y>", StringUtils.Replace("a{0}b{x:y}", h));
            // with no condition handler every condition is false; an unmatched '}' ends the text
            Assert.Equal("b-", StringUtils.Replace("{s?a:b}-}tail", h));
            // In {s?A:B} the key before '?' goes to the condition handler and picks A or B;
            // {t?yes} has no ':' branch, so when t is false nothing is written and only the '!'
            // remains.
            string text = "{s?{0}:{1}}!{t?yes}";
            Assert.Equal("<0>!yes", StringUtils.ReplaceEx(text, h, k => true));
            Assert.Equal("<1>!", StringUtils.ReplaceEx(text, h, k => false));
            // Branches nest. With only s true, the outer key picks {0>0?x:y}, whose key 0>0 is
            // false, giving y. With only 0<0 true, s is false and the inner key gives m. The
            // comparison text is handed to the handler as a key, not evaluated, since 0<0 counts
            // as true here.
            string nested = "{s?{0>0?x:y}:{0<0?m:n}}";
            Assert.Equal("y", StringUtils.ReplaceEx(nested, h, k => k == "s"));
            Assert.Equal("m", StringUtils.ReplaceEx(nested, h, k => k == "0<0"));
        }

        [Fact]
        public void DigitsSignsAndFormats()
        {
            // Assert.Same shows that the string for 7 is cached: two calls return the same
            // instance.
            Assert.Same(StringUtils.GetDigitString(7), StringUtils.GetDigitString(7));
            Assert.Equal("100", StringUtils.GetDigitString(100));
            Assert.Equal("-3", StringUtils.GetDigitString(-3));

            // The pattern is split on '/'. With two parts the first prefixes positive values and
            // the second negative ones, and the number is shown without its sign (down2 for -2).
            // With three parts zero takes the middle one, and a single part yields the EXPR_ERROR
            // marker.
            Assert.Equal("+5", StringUtils.GetSignVars(5, "+/-"));
            Assert.Equal("-5", StringUtils.GetSignVars(-5, "+/-"));
            Assert.Equal("even0", StringUtils.GetSignVars(0, "up/even/down"));
            Assert.Equal("down2", StringUtils.GetSignVars(-2, "up/even/down"));
            Assert.Equal("(EXPR_ERROR:x)", StringUtils.GetSignVars(1, "x"));

            Assert.Equal("1-2", StringUtils.Format("{0}-{1}", 1, 2));
            Assert.Equal("1234", StringUtils.Format("{0}{1}{2}{3}", 1, 2, 3, 4));
            Assert.Equal("a1c", StringUtils.Combine("a", 1, 'c'));
            // AsString honours a standard .NET format spec, so {0:00} pads 7 to 07.
            Assert.Equal("x:07", StringUtils.AsString("x:{0:00}", 7));
            // a returned builder is handed out again, emptied
            StringUtils.Cleanup();
            var sb = StringUtils.GetBuilder();
            sb.Append("x");
            Assert.Equal("x", StringUtils.ReturnValue(sb));
            Assert.Same(sb, StringUtils.GetBuilder());
            Assert.Equal(0, sb.Length);
            StringUtils.Free(sb);

            // Placeholders are filled in order whatever letters sit inside them, so {a} takes the
            // second argument. In the second case {} with no argument left becomes empty, while {
            // } with a space stays as text.
            Assert.Equal("1-2_3", StringUtils.strParamsFormat("{}-{a}_{}", 1, 2, 3));
            Assert.Equal("1{ }", StringUtils.strParamsFormat("{}{ }{}", 1));
            // Only one leading BOM is removed, and null passes through as null.
            Assert.Equal("abc", StringUtils.StripBOM("\uFEFFabc"));
            Assert.Equal("\uFEFFa", StringUtils.StripBOM("\uFEFF\uFEFFa"));
            Assert.Null(StringUtils.StripBOM(null));
            // The suffix is added only when the text does not already end with it.
            Assert.Equal("a.txt", StringUtils.Append("a.txt", ".txt"));
            Assert.Equal("a.txt", StringUtils.Append("a", ".txt"));
        }

        [Fact]
        public void ChineseSpellGivesGB2312Initials()
        {
            // Each Chinese character becomes an upper-case initial letter, while ASCII characters
            // pass through unchanged.
            Assert.Equal("ZGabc", StringUtils.GetChineseSpell("中国abc"));
        }

        [Fact]
        public void ParseFallsBackToDefault()
        {
            // Unparsable or null text yields the given default, as does 70000, which overflows
            // short; the long overload accepts values beyond int range.
            Assert.Equal(3, StringUtils.Parse("x", 3));
            Assert.Equal(7, StringUtils.Parse("7", 3));
            Assert.Equal(2.5f, StringUtils.Parse(null, 2.5f));
            Assert.Equal(1.5, StringUtils.Parse("1.5", 0.0));
            Assert.Equal((short)1, StringUtils.Parse("70000", (short)1));
            Assert.Equal(9999999999L, StringUtils.Parse("9999999999", 0L));
            // An index past the end of the array yields default(int), 0.
            Assert.Equal(0, StringUtils.GetArrayItem(new[] { 1, 2 }, 2));
        }
    }

    public class ConvertUtilsTests
    {
        [Fact]
        public void ParseEachTypeWithItsDefault()
        {
            Assert.True(ConvertUtils.Parse("1", false));
            Assert.False(ConvertUtils.Parse("0", true));
            Assert.True(ConvertUtils.Parse("True", false));
            Assert.True(ConvertUtils.Parse("yes", true));
            // A 0x prefix is accepted. 0xFFFFFFFF keeps its bit pattern and reads as -1 for int,
            // while 300 overflows byte and falls back to 9.
            Assert.Equal(255, ConvertUtils.Parse("0xFF", 0));
            Assert.Equal(-1, ConvertUtils.Parse("0xFFFFFFFF", 0));
            Assert.Equal(4, ConvertUtils.Parse("x", 4));
            Assert.Equal((byte)9, ConvertUtils.Parse("300", (byte)9));
            Assert.Equal(1L << 40, ConvertUtils.Parse("1099511627776", 0L));
            Assert.Equal(16U, ConvertUtils.Parse("0x10", 0U));
            // ParseHex reads digits without a prefix, and a non-hex character such as g gives the
            // default.
            Assert.Equal(0xabU, ConvertUtils.ParseHex("AB", 1U));
            Assert.Equal(1U, ConvertUtils.ParseHex("g", 1U));
            Assert.Equal(0.5f, ConvertUtils.Parse("0.5", 1f));
            Assert.Equal(2.0, ConvertUtils.Parse("", 2.0));
            Assert.Equal(5, ConvertUtils.sbor(4, 0));
            // A boxed byte converts, while a boxed int yields 0.
            Assert.Equal((ushort)3, ConvertUtils.ObjectToUInt16((byte)3));
            Assert.Equal((ushort)0, ConvertUtils.ObjectToUInt16(3));
        }

        [Fact]
        public void ColoursBothWays()
        {
            // Comma-separated floats set r, g and b, with alpha 1 when only three are given. In
            // the next case the unparsable g becomes 1 rather than the default's 0, and fewer than
            // three parts return the default.
            Assert.Equal(new Color(0.5f, 0.25f, 1f, 1f), ConvertUtils.Parse("0.5,0.25,1", Color.black));
            Assert.Equal(new Color(1f, 1f, 1f, 0.5f), ConvertUtils.Parse("1,x,1,0.5", Color.black));
            Assert.Equal(Color.black, ConvertUtils.Parse("1,2", Color.black));

            var def = new Color32(1, 1, 1, 1);
            // For Color32 a missing alpha becomes 255 and a bad colour part becomes 0, yet a bad
            // alpha part still gives 255.
            Assert.Equal(new Color32(10, 20, 30, 255), ConvertUtils.Parse("10,20,30", def));
            Assert.Equal(new Color32(10, 20, 0, 255), ConvertUtils.Parse("10,20,x,y", def));
            // Text without commas is read as hex in AARRGGBB order: 80102030 gives a=0x80, r=0x10,
            // g=0x20, b=0x30. Non-hex text throws FormatException instead of returning the
            // default.
            Assert.Equal(new Color32(0x10, 0x20, 0x30, 0x80), ConvertUtils.Parse("80102030", def));
            Assert.Equal(def, ConvertUtils.Parse("1,2", def));
            Assert.Throws<FormatException>(() => ConvertUtils.Parse("zz", def));

            var c = new Color32(1, 2, 3, 4);
            // The colour is packed as a<<24|r<<16|g<<8|b: 4*16777216 + 1*65536 + 2*256 + 3 =
            // 67174915. The hex form, 4010203, is the same value without a leading zero.
            Assert.Equal("67174915", ConvertUtils.ColorToString(c));
            Assert.Equal(c, ConvertUtils.StringToColor("67174915"));
            Assert.Equal("4010203", ConvertUtils.ColorToHexString(c));
            Assert.Equal(c, ConvertUtils.HexStringToColor("4010203"));
            // Each byte is written as two lower-case hex digits, zeros included.
            Assert.Equal("0f00ab", ConvertUtils.BytesToHexString(new byte[] { 0x0f, 0x00, 0xab }));
        }

        [Fact]
        public void VectorsAndQuaternions()
        {
            // A bad part keeps the default's own component (9 here), and too few parts return the
            // whole default.
            Assert.Equal(new Vector3(1, 9, 3), ConvertUtils.Parse("1,x,3", new Vector3(0, 9, 0)));
            Assert.Equal(Vector3.one, ConvertUtils.Parse("1,2", Vector3.one));
            Assert.Equal(new Vector2(4, 7), ConvertUtils.Parse("4,x", new Vector2(0, 7)));
            // StringToVector2 turns a bad part into 0 rather than the default's 1, and returns the
            // default (zero when omitted) for a single part.
            Assert.Equal(new Vector2(0, 2), ConvertUtils.StringToVector2("a,2", Vector2.one));
            Assert.Equal(Vector2.zero, ConvertUtils.StringToVector2("5"));
            Assert.Equal("1,2.5", ConvertUtils.Vector2ToString(new Vector2(1, 2.5f)));
            Assert.Equal(Vector3.zero, ConvertUtils.StringToVector3("1,2"));
            Assert.Equal(Vector3.one, ConvertUtils.StringToVector3("1,2", Vector3.one));
            var v = new Vector3(1, -2.5f, 3);
            Assert.Equal(v, ConvertUtils.StringToVector3(ConvertUtils.Vector3ToString(v)));
            // A bad integer part is read as 0.
            ConvertUtils.ReadVector2i("3,x", out int x, out int y);
            Assert.Equal((3, 0), (x, y));
            Assert.Equal("3,4", ConvertUtils.WriteVector2i(3, 4));

            var q = new Quaternion(0.1f, 0.2f, 0.3f, 0.9f);
            // The quaternion survives a round trip through its text form, while three parts or
            // null Euler text give identity.
            Assert.Equal(q, ConvertUtils.StringToQuaternion(ConvertUtils.QuaternionToString(q)));
            Assert.Equal(Quaternion.identity, ConvertUtils.StringToQuaternion("1,2,3"));
            Assert.Equal(Quaternion.identity, ConvertUtils.EulerStringToQuaternion(null));
            // A 90 degree turn about y gives y and w of sin 45 and cos 45, about 0.7071;
            // converting back recovers 90 to two places.
            var e = ConvertUtils.EulerStringToQuaternion("0,90,0");
            Assert.Equal(0.7071f, e.y, 3);
            Assert.Equal(0.7071f, e.w, 3);
            string[] back = ConvertUtils.QuaternionToEulerString(e).Split(',');
            Assert.Equal(90f, float.Parse(back[1]), 2);
        }

        [Fact]
        public void ReadableTexts()
        {
            // 59.9 seconds is truncated to 00:59 and 125 becomes 02:05, while 3700 seconds comes
            // back as the plain number.
            Assert.Equal("00:59", ConvertUtils.ReadableTime(59.9f));
            Assert.Equal("02:05", ConvertUtils.ReadableTime(125));
            Assert.Equal("3700", ConvertUtils.ReadableTime(3700));
            // The hour is written unpadded, while minutes and seconds take two digits.
            Assert.Equal("9:05:07", ConvertUtils.ReadableDateTime(new DateTime(2020, 1, 1, 9, 5, 7)));
            // Values under a minute stay plain. Larger ones are truncated to their largest unit:
            // 150 s is 2.5 minutes and shows 2m, 5400 s shows 1h, and 90000 s (about 1.04 days)
            // shows 1d.
            Assert.Equal("59", ConvertUtils.ReadableSeconds(59));
            Assert.Equal("2m", ConvertUtils.ReadableSeconds(150));
            Assert.Equal("1h", ConvertUtils.ReadableSeconds(5400));
            Assert.Equal("1d", ConvertUtils.ReadableSeconds(90000));
            // 0.256 becomes 25.6 percent and is rounded to 26, followed by a space and '%'.
            Assert.Equal("26 %", ConvertUtils.ReadableProgress(0.256f));
            Assert.Equal("1023 B", ConvertUtils.ReadableBytes(1023));
            // Kilobytes show no decimals (1536 is 1.5 KB, shown as 1 KB), while MB and GB keep
            // one. 3L<<30 passes a size beyond int range.
            Assert.Equal("1 KB", ConvertUtils.ReadableBytes(1536));
            Assert.Equal("1.5 MB", ConvertUtils.ReadableBytes(1572864));
            Assert.Equal("1.0 GB", ConvertUtils.ReadableBytes(1 << 30));
            Assert.Equal("3.0 GB", ConvertUtils.ReadableBytes(3L << 30));
        }

        [Fact]
        public void IntListsArraysAndDictionaries()
        {
            // An empty element parses as 0 and null gives an empty list, whereas ParseIntArray
            // accepts hex and returns null for empty text.
            Assert.Equal(new List<int> { 1, 0, 3 }, ConvertUtils.ParseIntList("1,,3"));
            Assert.Empty(ConvertUtils.ParseIntList(null));
            Assert.Equal(new[] { 16, 2 }, ConvertUtils.ParseIntArray("0x10,2"));
            Assert.Null(ConvertUtils.ParseIntArray(""));
            // Entries split on ',' and key from value on '|'. The entry bad is skipped, and the
            // second key 1 does not replace its first value 2.
            Assert.Equal(new Dictionary<int, int> { { 1, 2 }, { 3, 4 } }, ConvertUtils.StringToDict("1|2,bad,1|5,3|4"));
            Assert.Null(ConvertUtils.StringToDict(""));
            // Zero entries are written as empty text but keep their comma. Reading back, zeros and
            // bad entries are dropped, and an all-zero list gives null.
            Assert.Equal("1,2,", ConvertUtils.ArrayToStringDefault(new[] { 1, 2, 0 }));
            Assert.Equal(new[] { 5, 7 }, ConvertUtils.StringToIntArrayDefault("0,5,x,7"));
            Assert.Null(ConvertUtils.StringToIntArrayDefault("0,0"));
            Assert.Equal("1,2", ConvertUtils.ListToString(new List<int> { 1, 2 }));
            Assert.Equal("a,b", ConvertUtils.ArrayToString(new[] { "a", "b" }));
            Assert.Equal("", ConvertUtils.ArrayToString((int[])null));
            // A trailing comma keeps an empty last entry.
            Assert.Equal(new[] { "a", "" }, ConvertUtils.ParseStringArray("a,"));
            var list = new List<int> { 1 };
            // The items are appended to the list passed in, and that same list is returned.
            Assert.Same(list, ConvertUtils.ArrayToList(list, new[] { 2 }));
            Assert.Equal(new List<int> { 1, 2 }, list);
            Assert.Null(ConvertUtils.ArrayToList<int>(null, null));
            var map = new Dictionary<string, int> { { "a", 1 } };
            Assert.Equal(5, ConvertUtils.GetValue(map, "b", 5));
        }

        [Fact]
        public void DumpRowsOfSixteen()
        {
            string nl = Environment.NewLine;
            Assert.Equal("data:" + nl + "01 ab ", ConvertUtils.Dump(new byte[] { 1, 0xab }));
            var data = new byte[20];
            // With a limit of 100, all 20 bytes are written, one space after each. Breaking rows
            // at 16 bytes gives two newlines: one after the label and one after the first row.
            string dump = ConvertUtils.Dump("t", data, 100);
            Assert.Equal(2, dump.Split(nl).Length - 1);
            Assert.Equal(20, dump.Split(' ').Length - 1);
            // The third argument caps the dump, here to a single byte.
            Assert.Equal("t" + nl + "00 ", ConvertUtils.Dump("t", data, 1));
            Assert.Equal("t" + nl + "null", ConvertUtils.Dump("t", (ushort[])null));
            // Without a label no header is written, and ushort values are printed in hex without
            // padding.
            Assert.Equal("01 100 ", ConvertUtils.Dump(new ushort[] { 1, 0x100 }));
        }
    }

    public class XmlUtilsTests
    {
        /// <summary>
        /// Public fields serialised by XmlUtils in the tests below.
        /// </summary>
        public class Sample
        {
            public string Name;
            public int Level;
        }

        [Fact]
        public void ToStringUsesRootElement()
        {
            var inst = new Sample { Name = "x", Level = 3 };
            // The root element is named root, not after the type. The StartsWith check strips a
            // BOM first, and the flat form has no whitespace between elements.
            string flat = XmlUtils.ToString(inst, false);
            Assert.StartsWith("<?xml", StringUtils.StripBOM(flat));
            Assert.EndsWith("?><root><Name>x</Name><Level>3</Level></root>", flat);
            // Indented output uses CRLF line breaks and two-space indents.
            Assert.Contains("<root>\r\n  <Name>x</Name>", XmlUtils.ToString(inst, true));
        }
    }

    public class DirectoryUtilsTests
    {
        [Fact]
        public void FoldersForFiles()
        {
            // The folder keeps forward slashes, and a bare file name gives an empty folder.
            Assert.Equal("a/b", DirectoryUtils.GetFileDirectory("a/b/c.txt"));
            Assert.Equal("", DirectoryUtils.GetFileDirectory("c.txt"));

            // A unique temp folder keeps runs apart, and the finally block deletes it even when an
            // assertion fails.
            string root = Path.Combine(Path.GetTempPath(), "dirutils-" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.True(DirectoryUtils.CreateDirectoryForFile(root + "/x/y/f.txt"));
                Assert.True(Directory.Exists(root + "/x/y"));
                // A bare file name needs no folder and still reports success, as does creating a
                // folder that already exists.
                Assert.True(DirectoryUtils.CreateDirectoryForFile("f.txt"));
                Assert.True(DirectoryUtils.CreateDirectory(root + "/z"));
                Assert.True(DirectoryUtils.CreateDirectory(root + "/z"));
                File.WriteAllText(root + "/file", "");
                // A path held by a file fails both as a folder and as a parent of one.
                Assert.False(DirectoryUtils.CreateDirectory(root + "/file"));
                Assert.False(DirectoryUtils.CreateDirectoryForFile(root + "/file/f.txt"));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }

    public class TransformExtensionsTests
    {
        [Fact]
        public void HierarchyHelpers()
        {
            EngineLoop.Reset();
            var root = new GameObject("root");
            root.transform.localPosition = new Vector3(5, 0, 0);
            // The child is parented under root with a zero local position, even though root sits
            // at (5,0,0).
            var a = root.CreateChild("a");
            var b = a.transform.CreateChild("b");
            var c = root.CreateChild("c");
            c.CreateChild("b");
            Assert.Same(root.transform, a.transform.parent);
            Assert.Equal(Vector3.zero, a.transform.localPosition);
            // depth first: the "b" under a comes before the later sibling c
            Assert.Same(b, root.FindTransform("b"));
            // An empty name returns the root itself, and FindAny tries comma-separated names and
            // returns the first match.
            Assert.Same(root.transform, root.FindTransform(""));
            Assert.Null(root.FindTransform("zz"));
            Assert.Same(c.transform, root.transform.FindAny("zz,c"));
            Assert.Null(root.transform.FindAny("zz,yy"));

            // Rect children stretch to the parent (anchorMax one) with a centred pivot;
            // Assert.True relies on Unity's bool conversion of objects.
            var rt = (RectTransform)root.transform.CreateRectChild("r");
            Assert.True(rt);
            Assert.Same(root.transform, rt.parent);
            Assert.Equal(Vector2.one, rt.anchorMax);
            Assert.Equal(new Vector2(0.5f, 0.5f), ((RectTransform)root.CreateRectChild("r2").transform).pivot);

            var x = new GameObject("x");
            x.transform.localScale = new Vector3(2, 2, 2);
            // AttachTo reparents and resets the local scale to one.
            x.AttachTo(a);
            Assert.Same(a.transform, x.transform.parent);
            Assert.Equal(Vector3.one, x.transform.localScale);
            // SetParent with a null GameObject leaves the parent unchanged, while AttachTo with a
            // null Component detaches.
            x.SetParent((GameObject)null);
            Assert.Same(a.transform, x.transform.parent);
            x.SetParent(c);
            Assert.Same(c.transform, x.transform.parent);
            x.AttachTo((Component)null);
            Assert.Null(x.transform.parent);

            // SetLayer reaches nested children. After b is set back to 0, the search from b skips
            // b and finds its nearest layer-5 ancestor, a.
            root.SetLayer(5);
            b.gameObject.layer = 0;
            Assert.True(c.transform.GetChild(0).IsLayer(5));
            Assert.Same(a.transform, b.FindTransformWithLayerInParents(5));
        }

        [Fact]
        public void TextParticlesAndAnimations()
        {
            EngineLoop.Reset();
            var root = new GameObject("root");
            var label = root.CreateChild("a").CreateChild("label").AddComponent<Text>();
            // The Text sits two levels below root, yet SetText reaches it and converts the int.
            root.SetText(42);
            Assert.Equal("42", label.text);
            root.SetStringText("hi");
            Assert.Equal("hi", label.text);

            var fx = root.CreateChild("fx");
            var ps = fx.CreateChild("p").AddComponent<ParticleSystem>();
            // A null object reports false. In the calls below the result follows the second
            // argument, while activation happens either way, and particles play or stop with the
            // object.
            Assert.False(((GameObject)null).SetActiveEx(true, true));
            Assert.True(fx.SetActiveEx(true, true));
            Assert.True(ps.isPlaying);
            Assert.True(fx.SetActiveEx(false, true));
            Assert.False(fx.activeSelf);
            Assert.False(ps.isPlaying);
            Assert.False(fx.SetActiveEx(true, false));
            Assert.True(fx.activeSelf);

            var animator = root.CreateChild("m").AddComponent<Animator>();
            var animation = root.CreateChild("n").AddComponent<Animation>();
            // The shared-object id names the state. Play with -1 leaves no entry for that layer,
            // and PlayAnimations drives the legacy Animation component.
            int run = ObjectCaches.AddSharedObject("Run");
            root.Play(run, 1);
            Assert.Equal("Run", animator.playing[1]);
            root.Play(-1, 0);
            Assert.False(animator.playing.ContainsKey(0));
            root.PlayAnimations(run, 0);
            Assert.Equal("Run", animation.clipPlaying);
        }

        [Fact]
        public void SetSpriteLoadsTheSpriteThenCallsBack()
        {
            EngineLoop.Reset();
            // Resources resolve relative to the test output folder, where the atlas file is
            // expected.
            UnityFS.ResourceManager.rootPath = AppContext.BaseDirectory;
            const string path = "Assets/data/ui/uitest_atlas0.png";
            var go = new GameObject("icon");
            int calls = 0;
            // Without an Image the call returns false, and calls stays 1 after the frame, so its
            // callback never ran.
            Assert.False(go.SetSprite(path, () => calls++));
            var img = go.AddComponent<Image>();
            Assert.True(img.SetSprite(path, () => calls++));
            // Loading completes only when a frame runs. After one frame the callback has fired
            // once and the sprite is named after the file without its extension.
            Assert.Null(img.sprite);
            EngineLoop.Frame(0.02f);
            Assert.Equal(1, calls);
            Assert.Equal("uitest_atlas0", img.sprite.name);
            Assert.Equal(1, img.sprite.texture.width);
        }
    }
}
