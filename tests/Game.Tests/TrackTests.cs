/*
 * Tests the battle bullet tracks and the Vec2, Vec3 and Number helpers they use. Each track is set
 * up with init and then advanced with Step, which calls update, checks the new position to nine
 * decimal places and returns update's answer, where false means the track has ended. The expected
 * positions are hand-worked from the init values. Several traces show speed being changed by
 * gravity within a step, in a set order relative to the position move.
 */
using System;
using System.Collections.Generic;
using Hotfix.xGame.Battle;
using MonoScript.xGame.Battle.XMath;
using Xunit;

namespace Game.Tests
{
    public class TrackTests
    {
        static readonly Vec3 O = Vec3.zero;

        // Steps the track and checks where it stands; returns what update answered.
        static bool Step(IBulletTrack t, double dt, double x, double y, double z)
        {
            // update is called before the checks, so the asserted position is the one after this
            // step.
            bool flying = t.update(dt);
            Assert.Equal(x, t.position.x, 9);
            Assert.Equal(y, t.position.y, 9);
            Assert.Equal(z, t.position.z, 9);
            return flying;
        }

        [Fact]
        public void StaticFiresAfterTimeThenEveryInterval()
        {
            int fired = 0;
            var t = new StaticTrack();
            t.init(1, 0.5, 3, new Vec3(1, 2, 3), () => fired++);
            var counts = new List<int>();
            bool flying = true;
            // After 0.5, 1, 1.5 and 2 s the fire counts are 0, 1, 2 and 3. The step that fires the
            // third time also ends the track, and the position never moves from the init point.
            for (int i = 0; i < 4; i++) { Assert.True(flying); flying = Step(t, 0.5, 1, 2, 3); counts.Add(fired); }
            Assert.False(flying);
            Assert.Equal(new[] { 0, 1, 2, 3 }, counts);
        }

        [Fact]
        public void TargetedHomesAtFixedSpeed()
        {
            var target = new Vec3(3, 0, 4);
            var t = new TargetedTrack();
            t.init(O, () => target, 2, 1, 3);
            // Target (3,0,4) is 5 away in direction (0.6,0,0.8). A move of 2 gives (1.2,0,1.6).
            // After the target moves straight ahead, the next step goes 2 along z, and the third
            // step ends on the target with update returning false.
            Assert.True(Step(t, 1, 1.2, 0, 1.6));
            target = new Vec3(1.2, 0, 5.6);
            Assert.True(Step(t, 1, 1.2, 0, 3.6));
            Assert.False(Step(t, 1, 1.2, 0, 5.6));
        }

        [Fact]
        public void StraightClampsOrStopsAtBordersAndGround()
        {
            var t = new StraightTrack();
            t.init(O, new Vec3(5, 0, 0), 3, 2, 0, -10, true, false, true, -10, 3);
            // Moving 2 per second along x: 2, then 3 where it is held, then the track ends without
            // moving. With the second boolean set, the step that meets the limit ends the track at
            // once, leaving x at 2.
            Assert.True(Step(t, 1, 2, 0, 0));
            Assert.True(Step(t, 1, 3, 0, 0));
            Assert.False(Step(t, 1, 3, 0, 0));

            t = new StraightTrack();
            t.init(O, new Vec3(5, 0, 0), 3, 2, 0, -10, true, true, true, -10, 3);
            Assert.True(Step(t, 1, 2, 0, 0));
            Assert.False(Step(t, 1, 2, 0, 0));

            t = new StraightTrack();
            t.init(new Vec3(0, 2, 0), new Vec3(1, 0, 0), 10, 1, 1, -2, false, false, true, 0, 0);
            // The heights 2, 3, 2, then below zero fit moving by the vertical speed 1 first and
            // then adding -2 to it each second. The third step would pass y 0, so it is held there
            // and the track ends.
            Assert.True(Step(t, 1, 1, 3, 0));
            Assert.True(Step(t, 1, 2, 2, 0));
            Assert.False(Step(t, 1, 3, 0, 0));
        }

        [Fact]
        public void StraightTargetHoriPassesTargetUntilLifetime()
        {
            var t = new StraightTargetHoriTrack();
            t.init(O, new Vec3(6, 7, 8), 5, 1, 3);
            // Only the horizontal part of the target is used. (6,8) is 10 away, so 5 per second
            // gives (3,4) then (6,8), keeps going past it to (9,12), and ends after 3 s. The start
            // height is kept, 0 in the first case and 2 in the second.
            Assert.True(Step(t, 1, 3, 0, 4));
            Assert.True(Step(t, 1, 6, 0, 8));
            Assert.False(Step(t, 1, 9, 0, 12));

            t = new StraightTargetHoriTrack();
            t.init(new Vec3(0, 2, 0), new Vec3(3, 0, 4), 5, 1, 3);
            Assert.True(Step(t, 1, 3, 2, 4));
        }

        [Fact]
        public void BumerangTurnsBackAtHalfLifetimeAndFiresOnce()
        {
            int fired = 0;
            var t = new BumerangTrack();
            t.init(() => fired++, O, new Vec2(2, 0), 5, 1, 4);
            // Moving 5 per second along x, it turns back at 10 after 2 s. The callback fires at
            // the turn only, and the track is back at the start after 4 s.
            Assert.True(Step(t, 1, 5, 0, 0));
            Assert.True(Step(t, 1, 10, 0, 0));
            Assert.Equal(1, fired);
            Assert.True(Step(t, 1, 5, 0, 0));
            Assert.False(Step(t, 1, 0, 0, 0));
            Assert.Equal(1, fired);
        }

        [Fact]
        public void AutoParaCurvePeaksAtHalfTimeAndLands()
        {
            // Target x 8 + dither 2, flattened; T = 2, g = -10: vx = 5, vy = 10.
            var t = new AutoParaCurveTargetTrack();
            t.init(O, new Vec3(8, 5, 0), 1, 1, 2, 2, -10);
            // The heights 5, 7.5, 7.5, 5 come from moving by the current vertical speed (10, 5, 0,
            // -5) and then adding -5 per half second. The fifth step would go below 0.
            Assert.True(Step(t, 0.5, 2.5, 5, 0));
            Assert.True(Step(t, 0.5, 5, 7.5, 0));   // vertical speed 0 at T/2
            Assert.True(Step(t, 0.5, 7.5, 7.5, 0));
            Assert.True(Step(t, 0.5, 10, 5, 0));    // over the target at T
            Assert.False(Step(t, 0.5, 12.5, 0, 0)); // snaps to ground
        }

        [Fact]
        public void ParaCurveExplodeReachesPointThenAppliesRepeatTimes()
        {
            int reached = 0;
            var applied = new List<bool>();
            var t = new ParaCurveExplodeTrack();
            t.init(O, new Vec3(4, 0, 2), 2, 1, 0.5, 0.5, 3, () => reached++, applied.Add);
            // Halfway along the horizontal path after half a second, at 3 times sin(pi/4) height.
            // The second step leaves the position unchanged and the reach callback has run once.
            Assert.True(Step(t, 0.5, 2, 3 * Math.Sin(Math.PI / 4), 1));
            Assert.True(Step(t, 0.5, 2, 3 * Math.Sin(Math.PI / 4), 1));
            Assert.Equal(1, reached);
            Assert.Empty(applied);
            // One more second ends the track, and the apply callback has been called twice, first
            // with true and then with false.
            Assert.False(t.update(1));
            Assert.Equal(new[] { true, false }, applied);
        }

        [Fact]
        public void FloatingRisesToClampedTargetThenFalls()
        {
            var t = new FloatingTrack();
            // The clamp keeps any rising target at height 10 or less. Before setRisingArgs the
            // track stays put.
            t.init(4, O, v => new Vec3(v.x, Math.Min(v.y, 10), v.z));
            Assert.True(Step(t, 1, 0, 0, 0));
            t.setRisingArgs(2, new Vec3(0, 20, 0));
            Assert.True(Step(t, 1, 0, 5, 0));   // v0 = 10/2 - 0.5*4*2 = 1, then 1 + 4
            // The second step ends on the clamped height 10.
            Assert.True(Step(t, 1, 0, 10, 0));
            t.setGForce(new Vec3(0, -4, 0));
            // Falling with gravity -4: speed -4 gives height 6, then -8 would pass 0, so the track
            // stops there and ends.
            Assert.True(Step(t, 1, 0, 6, 0));
            Assert.False(Step(t, 1, 0, 0, 0));
        }

        [Fact]
        public void ParabolicModesAndBorderEvents()
        {
            var t = new ParabolicTrack();
            t.init_4InitVelocity(EBoarderEvent.BorderEvt_Die, O, new Vec3(1, 10, 0), 10, -100, 100);
            // Gravity 10 is taken from speed before moving: vertical speed 5 gives 2.5, then 0
            // keeps 2.5, then -5 lands on 0. The next update ends the track without moving.
            Assert.True(Step(t, 0.5, 0.5, 2.5, 0));
            Assert.True(Step(t, 0.5, 1, 2.5, 0));
            Assert.True(Step(t, 0.5, 1.5, 0, 0));
            Assert.False(Step(t, 0.5, 1.5, 0, 0));

            t = new ParabolicTrack();
            t.init_4TargetPoint(EBoarderEvent.BorderEvt_Die, O, new Vec3(4, 0, 0), 10, 2, -100, 100);
            // Flight time 2 to a point at the same height needs an initial vertical speed of 10
            // when gravity is 10.
            Assert.Equal(10, t.curVelocity.y, 9);
            Assert.True(Step(t, 0.5, 1, 2.5, 0));
            t.setTargetPointArgs(new Vec3(4, 0, 0), 1);
            // Retargeting from x 1 to x 4 with one second left sets horizontal speed to 3.
            Assert.Equal(3, t.curVelocity.x, 9);
            Assert.Equal(2.5, t.curVelocity.y, 9); // 2.5 + 2.5*1 - 0.5*10*1 = 0 at the target
            Assert.True(Step(t, 0.5, 2.5, 1.25, 0)); // the new flight time starts at the retarget

            t = new ParabolicTrack();
            t.init_4PeakPoint(EBoarderEvent.BorderEvt_Die, O, new Vec3(2, 10, 0), 2, -100, 100);
            // Peak height 10 reached in 2 s needs gravity 2*10/2^2 = 5. One step gives x 1 and
            // height 5, and the next update ends the track without moving.
            Assert.Equal(5, t.gravity, 9);
            Assert.True(Step(t, 1, 1, 5, 0));
            Assert.False(Step(t, 1, 1, 5, 0));

            t = new ParabolicTrack();
            t.init_4PeakAndTargetPoint(EBoarderEvent.BorderEvt_Die, O, new Vec3(4, 8, 0), 9, 4, -100, 100);
            // Peak 9, target (4,8) and time 4: horizontal speed 4/4 = 1. With gravity 2 the
            // vertical speed is sqrt(2*2*9) = 6, and 6*4 - 2*16/2 = 8 hits the target height.
            Assert.Equal(2, t.gravity, 9);
            Assert.Equal(1, t.curVelocity.x, 9);
            Assert.Equal(6, t.curVelocity.y, 9);
            t.setPeakAndTargetPointArgs(-1, new Vec3(4, 8, 0), 4);
            // With -1 as the first argument the velocity is left at zero.
            Assert.Equal(0, t.curVelocity.magnitude);

            foreach (var evt in new[] { EBoarderEvent.BorderEvt_Die, EBoarderEvent.BorderEvt_Drop, EBoarderEvent.BorderEvt_Bound })
            {
                t = new ParabolicTrack();
                t.init_4InitVelocity(evt, new Vec3(0, 20, 0), new Vec3(4, 0, 0), 2, -10, 3);
                // x would reach 4 in the first second but stops at 3 in every mode. After that,
                // Die ends the track, Drop keeps x at 3 and Bound moves x back to 1.8, and Drop
                // and Bound both come down to height 6.
                Assert.True(Step(t, 1, 3, 18, 0));
                if (evt == EBoarderEvent.BorderEvt_Die) { Assert.False(t.update(1)); continue; }
                Assert.True(Step(t, 1, evt == EBoarderEvent.BorderEvt_Drop ? 3 : 1.8, 6, 0));
            }
        }

        [Fact]
        public void VectorAndNumberRules()
        {
            Assert.Equal(90, Vec2.Angle(Vec2.right, new Vec2(0, 2)), 9);
            Assert.Equal(180, Vec2.Angle(Vec2.right, new Vec2(-3, 0)), 9);
            // An angle with the zero vector is 0, and SignedAngle is positive counter-clockwise.
            // Rotate takes radians.
            Assert.Equal(0, Vec2.Angle(Vec2.zero, Vec2.up));
            Assert.Equal(90, Vec2.SignedAngle(Vec2.right, Vec2.up), 9);
            Assert.Equal(-90, Vec2.SignedAngle(Vec2.right, Vec2.down), 9);
            Vec2 r = Vec2.Rotate(new Vec2(2, 0), Math.PI / 2);
            Assert.Equal(0, r.x, 9);
            Assert.Equal(2, r.y, 9);
            // Dividing a number by a vector divides it by each component: 2/4 and 2/0.5.
            Vec2 q = 2 / new Vec2(4, 0.5);
            Assert.Equal(0.5, q.x);
            Assert.Equal(4, q.y);

            // Normalizing the zero vector gives zero rather than dividing by zero.
            Assert.Equal(0, Vec3.zero.normalized.magnitude);
            Assert.Equal(0.8, new Vec3(3, 0, 4).normalized.z, 9);
            Vec3 l = Vec3.LerpXZ(new Vec3(0, 5, 0), new Vec3(10, 7, 20), 0.5);
            // LerpXZ blends only x and z; the result's y is 0, not a blend of 5 and 7.
            Assert.Equal((5.0, 0.0, 10.0), (l.x, l.y, l.z));

            Assert.Equal(new[] { 1, 0, 0, -1 }, new[] { Number.Sign(2), Number.Sign(0.000001), Number.Sign(-0.000001), Number.Sign(-1) });
            Assert.Equal(3, Number.Clamp(5, 0, 3));
            Assert.Equal(0, Number.Clamp(-1, 0, 3));
            // With the bounds given the other way round, 1 comes back as 4. Lerp does not clamp
            // its factor, so 1.5 lands past the end.
            Assert.Equal(4, Number.Clamp(1, 4, 2));
            Assert.Equal(15, Number.Lerp(0, 10, 1.5));
        }
    }
}
