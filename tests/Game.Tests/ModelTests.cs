/*
 * Tests the Model runtime. ILScriptSystem creates objects and looks up methods in Hotfix.dll, and
 * returns null when a class or the assembly is missing. A ReferenceCollector calls into the
 * hot-fix on its first frame. IdGenerater packs app id, seconds and a counter into one long, a
 * Disposer reaches its ObjectEvent and the pool, and DynamicParam overwrites values and falls back
 * to defaults. Each test sets ILScriptSystem.Instance().HotfixAssembly itself, because that
 * singleton is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Model;
using MonoScript.Common;
using MonoScript.xGame.Battle.XMath;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class ModelTests
    {
        public class Tank : Disposer
        {
        }

        /// <summary>
        /// Records the last instance built in registered, so tests reach the event and, through
        /// value, the object it holds.
        /// </summary>
        [ObjectEvent]
        public class TankEvent : ObjectEvent<Tank>
        {
            public static TankEvent registered;
            public TankEvent() { registered = this; }
            public Tank value { get { return Get(); } }
        }

        static Assembly hotfix()
        {
            // Loads Hotfix.dll from the test output directory.
            return Assembly.LoadFrom(Path.Combine(AppContext.BaseDirectory, "Hotfix.dll"));
        }

        [Fact]
        public void ILScriptSystemCreatesAndStepsAHotfixTrack()
        {
            ILScriptSystem sys = ILScriptSystem.Instance();
            sys.HotfixAssembly = hotfix();
            InstanceObject track = sys.createObject("Hotfix.xGame.Battle.StaticTrack");
            int fired = 0;
            // The init arguments include a callback that counts how often the track fires.
            sys.getInstMethod(track, "init").Run(0.5, 1.0, 2, new Vec3(1, 2, 3), (Action)(() => fired++));
            IInstanceMethod update = sys.getInstMethod(track, "update");
            // Two steps of 0.3 keep the track running with one firing; a step of 1.0 ends it and
            // fires a second time.
            Assert.Equal(true, update.Run(0.3));
            Assert.Equal(true, update.Run(0.3));
            Assert.Equal(1, fired);
            Assert.Equal(false, update.Run(1.0));
            Assert.Equal(2, fired);
            // An unknown class gives null rather than throwing.
            Assert.Null(sys.createObject("Hotfix.NoSuchClass"));
            Assert.Null(sys.getStaticMethod("Hotfix.NoSuchClass", "run"));
        }

        [Fact]
        public void ILScriptSystemReturnsNullWithNoAssemblyLoaded()
        {
            ILScriptSystem sys = ILScriptSystem.Instance();
            sys.HotfixAssembly = null;
            Assert.Null(sys.createObject("Hotfix.xGame.Battle.StaticTrack"));
            // With no assembly even a null instance gives null.
            Assert.Null(sys.getInstMethod(new InstanceObject(), "update"));
            Assert.Null(sys.getInstMethod(null, "update"));
            Assert.Null(sys.getStaticMethod("Hotfix.Init", "triggerAction", 6));
        }

        [Fact]
        public void ReferenceCollectorStartCallsHotfixTriggerWithItsValues()
        {
            EngineLoop.Reset();
            Log.useSystemConsole = false;
            ILScriptSystem.Instance().HotfixAssembly = hotfix();
            var logs = new List<string>();
            // Messages are captured through logMessageReceived, and the handler is removed in
            // finally.
            Application.LogCallback listen = (condition, stack, type) => logs.Add(condition);
            Application.logMessageReceived += listen;
            try
            {
                var collector = new GameObject("door01").AddComponent<ReferenceCollector>();
                collector.nType = 1;
                collector.nSubType = 2;
                collector.name = "door";
                collector.nId = 42;
                collector.exData = "open";
                // One frame is enough for the collector's start-up call into the hot-fix side.
                EngineLoop.Frame(0.02f);
            }
            finally
            {
                Application.logMessageReceived -= listen;
            }
            Assert.Contains("Hotfix.Init.triggerAction type=1 subType=2 name=door id=42 exData=open collector=door01", logs);
        }

        [Fact]
        public void IdGeneraterLaysOutAppIdSecondsAndCounter()
        {
            // The layout checked is app id in the bits from 48 up, client seconds in bits 16 to
            // 47, and a counter in the low 16 bits.
            IdGenerater.AppId = 3;
            long now = TimeHelper.ClientNowSeconds();
            long a = IdGenerater.GenerateId();
            long b = IdGenerater.GenerateId();
            // AppId is restored before the asserts so a failure cannot leave it set.
            IdGenerater.AppId = 0;
            Assert.Equal(3, a >> 48);
            // The upper bound now + 1 allows for the second ticking between the clock read and
            // GenerateId.
            Assert.InRange((a >> 16) & 0xFFFFFFFF, now, now + 1);
            // The counter of b is a's plus one, wrapping at 16 bits: 0xFFFF is followed by 0.
            Assert.Equal(((a & 0xFFFF) + 1) & 0xFFFF, b & 0xFFFF);
        }

        [Fact]
        public void DisposerGoesToItsObjectEventAndBackToThePool()
        {
            var tank = new Tank();
            // Constructing a Tank is enough to hand it to TankEvent.
            Assert.Same(tank, TankEvent.registered.value);
            tank.Id = 5;
            tank.Dispose();
            // Dispose resets Id to 0 and puts the object into the pool.
            Assert.Equal(0, tank.Id);
            // The pool's private dictionary is read by reflection, keyed by type.
            var kept = (System.Collections.IDictionary)typeof(ObjectPool).GetField("dictionary", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ObjectPool.Instance);
            Assert.Contains(tank, (System.Collections.Generic.IEnumerable<Disposer>)kept[typeof(Tank)]);
            // Set refuses a value that is not a Tank with an InvalidCastException.
            Assert.Throws<InvalidCastException>(() => TankEvent.registered.Set("not a tank"));
        }

        [Fact]
        public void DynamicParamOverwritesAndDefaults()
        {
            var data = new DynamicData();
            data.intParams.setParam("hp", 1);
            data.intParams.setParam("hp", 7);
            // A second setParam overwrites; a missing int key gives 0, and the string table,
            // separate from the int one, gives null.
            Assert.Equal(7, data.intParams.getParam("hp"));
            Assert.Equal(0, data.intParams.getParam("mp"));
            Assert.Null(data.strParams.getParam("hp"));
        }
    }
}
