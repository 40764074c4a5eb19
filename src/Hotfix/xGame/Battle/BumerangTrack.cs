/*
 * Flies a bullet in a straight line on the XZ plane for half its lifetime, then turns it back for
 * the other half. At the turn, update calls the supplied action once and flips the x part of the
 * direction. The second expiry makes update return false.
 */
using System;
using XMath = MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
    public class BumerangTrack : AbstractBulletTrack
    {
        Action _action;
        XMath.Vec3 _direction;
        double _speedHori;
        double _radius;
        double _lifetime;
        double _lifetimeMax;
        bool _flyout;
        public void init(Action action, XMath.Vec3 sourcePosition, XMath.Vec2 direction, double speedH, double radius, double lifetime)
        {
            // Each leg gets half the lifetime, so lifetime 2 gives 1 second out and 1 second back.
            this._lifetimeMax = this._lifetime = lifetime * 0.5;
            this._position = sourcePosition;
            this._action = action;
            this._speedHori = speedH;
            this._radius = radius;
            XMath.Vec2 dir = direction.normalized;
            this._direction = new XMath.Vec3(dir.x, 0, dir.y);
            this._flyout = true;
        }
        public override bool update(double dt)
        {
            this._lifetime -= dt;
            double disHori = this._speedHori * dt;
            XMath.Vec3 newposition = this._position + this._direction.normalized * disHori;
            this._position = newposition;
            if (this._lifetime <= 0)
            {
                if (!this._flyout)
                {
                    return false;
                }
                else
                {
                    this._flyout = false;
                    // Adding instead of resetting carries the overshoot: at -0.1 with a 1 second
                    // leg, the return leg has 0.9 left.
                    this._lifetime += this._lifetimeMax;
                    this._action();
                    this._direction.x = -this._direction.x;
                }
            }
            return true;
        }
    }
}
