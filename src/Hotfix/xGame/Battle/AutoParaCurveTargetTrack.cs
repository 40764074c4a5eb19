/*
 * Moves a bullet from a source point toward a target on a gravity arc that is timed by the
 * lifetime. The target is first shifted along x by a dither value. init sets a fixed horizontal
 * velocity and a starting vertical speed. Each update then steps both and returns false once the
 * bullet is descending at or below height zero.
 */
using System;
using XMath = MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
    public class AutoParaCurveTargetTrack : AbstractBulletTrack
    {
        XMath.Vec3 _direction;
        double _speedHori;
        double _speedVert;
        double _radius;
        double _lifetime;
        double _gravity;
        public void init(XMath.Vec3 sourcePosition, XMath.Vec3 targetPosition, double speed, double radius, double ditherValue, double lifetime,double gravity)
        {
            this._gravity = gravity;
            this._position = sourcePosition;
            this._lifetime = lifetime;
            XMath.Vec3 target = XMath.Vec3.CloneXZ(targetPosition);
            target.x += ditherValue;
            // The radius grows by the size of the x shift: radius 1 with dither -0.5 gives 1.5.
            this._radius = radius + Math.Abs(ditherValue);
            XMath.Vec3 diff = target - this._position;
            double length = diff.magnitude;
            // A zero-length offset skips this block, so direction and speeds keep their previous
            // values (zero on a fresh object).
            if (length > 0.0)
            {
                this._direction = XMath.Vec3.CloneXZ(diff / length);
                // Example: 8 units apart with lifetime 2 gives 4 units per second; with gravity
                // -10 the vertical speed starts at 10 and reaches -10 after 2 seconds.
                this._speedHori = length / this._lifetime;
                this._speedVert = -XMath.Number.half * this._gravity * this._lifetime;
            }
        }

        public override bool update(double dt)
        {
            this._lifetime -= dt;
            double disHori = this._speedHori * dt;
            // The vertical step uses the speed from before this frame's gravity is added.
            double disVert = this._speedVert * dt;
            bool end = false;
            this._speedVert += this._gravity * dt;
            XMath.Vec3 newposition = this._position + this._direction * disHori;
            newposition.y = this._position.y + disVert;
            if (this._speedVert <= 0.0 && newposition.y <= 0.0)
            {
                newposition.y = 0.0;
                end = true;
            }
            this._position = newposition;
            return !end;
        }
    }
}
