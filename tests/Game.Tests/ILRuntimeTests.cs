/*
 * Tests the ILRuntime AppDomain as start-up configures it: the three Log redirections, then the
 * generated CLRBindings.Initialize called by reflection. The tests check how many members get
 * registered and that each bound field reads and writes its own field. They also check that
 * redirected calls return what direct calls return and that the Log redirections print a stack
 * reaching the calling test. The last test covers AdaptHelper's method lookup on ILType: results
 * are cached, and a missing method is reported with the CLR base type.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.Runtime.Enviorment;
using Model;
using MonoScript.Common;
using MonoScript.Framework.Preload;
using Xunit;
using Domain = ILRuntime.Runtime.Enviorment.AppDomain;

namespace Game.Tests
{
    public class ILRuntimeTests
    {
        /// <summary>
        /// Names both the Log methods and, with a "Log" prefix, the ILRedirection methods that
        /// replace them.
        /// </summary>
        static readonly string[] Levels = { "Debug", "Info", "Error" };

        // The start-up's sequence: the log redirections, then every generated binding.
        static Domain NewDomain()
        {
            var app = new Domain();
            foreach (var level in Levels)
                app.RegisterCLRMethodRedirection(typeof(Log).GetMethod(level), (CLRRedirectionDelegate)Delegate.CreateDelegate(
                    typeof(CLRRedirectionDelegate), typeof(ILRedirection).GetMethod("Log" + level)));
            // CLRBindings is looked up by name in ILScriptSystem's assembly; DoNotWrapExceptions
            // lets an exception from Initialize surface as itself rather than wrapped in
            // TargetInvocationException.
            typeof(ILScriptSystem).Assembly.GetType("ILRuntime.Runtime.Generated.CLRBindings").GetMethod("Initialize")
                .Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { app }, null);
            return app;
        }

        // A distinct value of type t for the i-th field.
        static object Sample(Type t, int i)
        {
            // Values depend on the field's index so neighbouring fields differ: for index 3 an int
            // gets 3, a float 3.5, an enum the member with value 3, a string "s3", other value
            // types their default and other reference types null.
            if (t == typeof(string)) return "s" + i;
            if (t == typeof(string[])) return new[] { "s" + i };
            if (t == typeof(object)) return new object();
            if (t == typeof(Type)) return typeof(ILRuntimeTests);
            if (t.IsEnum) return Enum.ToObject(t, i);
            if (t.IsPrimitive) return Convert.ChangeType(i + (t == typeof(float) ? 0.5 : 0), t);
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }

        [Fact]
        public void InitializeRegistersEveryBoundMember()
        {
            var app = NewDomain();
            // A member whose lookup failed would be a null key, which registration refuses.
            Assert.Equal(3 + 46, app.Redirections.Count);
            // Each bound field has a binding, a getter and a setter, so all three tables have the
            // same count.
            Assert.Equal(57, app.FieldBindings.Count);
            Assert.Equal(57, app.FieldGetters.Count);
            Assert.Equal(57, app.FieldSetters.Count);
            Assert.Contains(typeof(MonoScript.Effect.EffectInfoBridge).GetConstructor(Type.EmptyTypes), app.Redirections.Keys);
            Assert.Contains(typeof(FairyLoader).GetField("url"), app.FieldBindings.Keys);
            Assert.Contains(typeof(AEventAttribute).GetProperty("Type").GetMethod, app.Redirections.Keys);
        }

        [Fact]
        public void FieldBindingsReadAndWriteTheirOwnField()
        {
            var app = NewDomain();
            // Grouped by declaring type so all fields of one type are written on one shared
            // object.
            var owners = app.FieldBindings.Keys.GroupBy(f => f.DeclaringType);
            foreach (var owner in owners)
            {
                // Abstract owners, static classes among them, get a null target, so only their
                // static fields are exercised.
                object o = owner.Key.IsAbstract ? null : Activator.CreateInstance(owner.Key);
                // The throwaway instance's finalizer is suppressed so it does not run when the
                // object is collected.
                if (o != null) GC.SuppressFinalize(o);
                var fields = owner.ToArray();
                var saved = fields.Select(f => f.GetValue(o)).ToArray();
                // Bools take the other value, so a write that missed its field shows.
                var values = fields.Select((f, i) => f.FieldType == typeof(bool) ? !(bool)saved[i] : Sample(f.FieldType, i + 1)).ToArray();
                for (int i = 0; i < fields.Length; i++)
                    app.SetField(fields[i], ref o, values[i]);
                for (int i = 0; i < fields.Length; i++)
                {
                    Assert.Equal(values[i], fields[i].GetValue(o));
                    Assert.Equal(values[i], app.GetField(fields[i], o));
                    // Static fields are put back to their saved values so later tests see the
                    // originals.
                    if (fields[i].IsStatic) fields[i].SetValue(null, saved[i]);
                }
            }
            // Matrix4x4, a value type, is among the owners, so the boxed path is covered.
            Assert.Contains(typeof(UnityEngine.Matrix4x4), owners.Select(g => g.Key));
        }

        [Fact]
        public void RedirectedCallsGiveWhatTheDirectCallGives()
        {
            var app = NewDomain();
            // The out parameter is looked up as a by-ref long.
            var tryParse = typeof(long).GetMethod("TryParse", new[] { typeof(string), typeof(long).MakeByRefType() });
            var args = new object[] { "-9000000000", 0L };
            // -9000000000 is beyond the int range, so this checks the long overload; the out value
            // is written back into args.
            Assert.Equal(true, app.Call(tryParse, null, args));
            Assert.Equal(-9000000000L, args[1]);
            args = new object[] { "x1", 5L };
            // On failure the out value becomes 0, replacing the 5 placed there.
            Assert.Equal(false, app.Call(tryParse, null, args));
            Assert.Equal(0L, args[1]);
            Assert.Equal(42L, app.Call(typeof(long).GetMethod("Parse", new[] { typeof(string) }), null, "42"));
            // 5 compared with 7 gives -1; 42 formatted with "X" gives "2A".
            Assert.Equal(-1, app.Call(typeof(long).GetMethod("CompareTo", new[] { typeof(long) }), 5L, 7L));
            Assert.Equal("2A", app.Call(typeof(long).GetMethod("ToString", new[] { typeof(string) }), 42L, "X"));

            var floats = new DynamicParam<float>();
            app.Call(typeof(DynamicParam<float>).GetMethod("setParam"), floats, "speed", 2.5f);
            Assert.Equal(2.5f, floats.getParam("speed"));
            Assert.Equal(2.5f, app.Call(typeof(DynamicParam<float>).GetMethod("getParam"), floats, "speed"));
            var ints = new DynamicParam<int>();
            ints.setParam("n", 9);
            Assert.Equal(9, app.Call(typeof(DynamicParam<int>).GetMethod("getParam"), ints, "n"));
            Assert.Equal("battle", app.Call(typeof(AEventAttribute).GetProperty("Type").GetMethod, new AEventAttribute("battle")));

            var decode = typeof(MonoScript.ChatNetwork.PackProtocol).GetMethod("decodeHasSynSeq");
            // The masks cover zero, the sign bit, 0x40 and 0x20, each compared against the direct
            // call.
            foreach (sbyte mask in new sbyte[] { 0, -128, 0x40, 0x20 })
                Assert.Equal(MonoScript.ChatNetwork.PackProtocol.decodeHasSynSeq(mask), app.Call(decode, null, mask));
            var file = Path.GetTempFileName();
            // A temp file exists as a file and not as a directory.
            Assert.Equal(true, app.Call(typeof(File).GetMethod("Exists"), null, file));
            Assert.Equal(false, app.Call(typeof(Directory).GetMethod("Exists"), null, file));
            File.Delete(file);

            var getTypes = typeof(DllHelper).GetMethod("GetHotfixTypes");
            var loaded = ILScriptSystem.Instance().HotfixAssembly;
            try
            {
                // With no hot-fix assembly GetHotfixTypes returns an empty array; once one is set
                // it lists its types, and the finally block restores the assembly that was loaded.
                ILScriptSystem.Instance().HotfixAssembly = null;
                Assert.Empty((Type[])app.Call(getTypes, null));
                ILScriptSystem.Instance().HotfixAssembly = typeof(Hotfix.xGame.Battle.StaticTrack).Assembly;
                Assert.Contains(typeof(Hotfix.xGame.Battle.StaticTrack), (Type[])app.Call(getTypes, null));
            }
            finally
            {
                ILScriptSystem.Instance().HotfixAssembly = loaded;
            }
        }

        [Fact]
        public void ILRedirectionLogsWithTheScriptStack()
        {
            var app = NewDomain();
            var output = new StringWriter();
            var console = Console.Out;
            // useSystemConsole sends Log to Console, which is redirected into the writer until the
            // finally block.
            Log.useSystemConsole = true;
            Console.SetOut(output);
            try
            {
                foreach (var level in Levels)
                    app.Call(typeof(Log).GetMethod(level), null, "from " + level);
            }
            finally
            {
                Console.SetOut(console);
                Log.useSystemConsole = false;
            }
            var lines = output.ToString();
            foreach (var level in Levels)
                Assert.Matches("from " + level + "\n(   at .*\n)*?   at Game\\.Tests\\.ILRuntimeTests\\." + nameof(ILRedirectionLogsWithTheScriptStack), lines.Replace("\r", ""));
        }

        /// <summary>
        /// A type whose CLR base is UILoader, giving the lookup one load method with one parameter.
        /// </summary>
        class ScriptLoader : UILoader
        {
            public void load(int id)
            {
            }
        }

        /// <summary>
        /// A type whose CLR base is IDisposable, so the missing-method message names an interface.
        /// </summary>
        class ScriptDisposable : IDisposable
        {
            public void Dispose()
            {
            }
        }

        [Fact]
        public void AdaptHelperCachesTheMethodAndNamesTheCLRBaseWhenMissing()
        {
            var m = new AdaptHelper.AdaptMethod { Name = "load", ParamCount = 1 };
            var found = new ILType(typeof(ScriptLoader)).GetMethod(m);
            Assert.NotNull(found);
            // A second ILType over the same type returns the same object, so the cached result is
            // shared across ILType instances.
            Assert.Same(found, new ILType(typeof(ScriptLoader)).GetMethod(m));

            var missing = new AdaptHelper.AdaptMethod { Name = "load", ParamCount = 2 };
            var e = Assert.Throws<Exception>(() => new ILType(typeof(ScriptLoader)).GetMethod(missing));
            // The message names the CLR base type and the requested parameter count.
            Assert.Contains(":" + typeof(UILoader).FullName + ", paramCount=2", e.Message);
            e = Assert.Throws<Exception>(() => new ILType(typeof(ScriptDisposable)).GetMethod(missing));
            Assert.Contains(":" + typeof(IDisposable).FullName + ",", e.Message);
        }
    }
}
