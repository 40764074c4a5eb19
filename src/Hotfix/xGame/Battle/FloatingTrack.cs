/*
 * Drives a bullet that first rises to a clamped target point and then falls until its height
 * reaches zero. After init the track stays Undetermined, and update leaves it in place, until
 * setRisingArgs picks a start velocity and a constant acceleration toward the target. Rising snaps
 * to the target once the rise time is used up. Falling then starts from rest and accelerates by
 * the force from setGForce, which setRisingArgs resets to zero.
 */
using System;
using XMath = MonoScript.xGame.Battle.XMath;


namespace Hotfix.xGame.Battle
{
    public class FloatingTrack : AbstractBulletTrack
    {
        protected enum EFloatingState : int
        {
            Undetermined = 0,
            Rising = 1,
            Falling = 2,
        }
        FloatingTrack.EFloatingState _state;
        double _elapsed;
        double _uptime;
        XMath.Vec3 _v0;
        XMath.Vec3 _targetPosition;
        double _gravity;
        XMath.Vec3 _rforce;
        XMath.Vec3 _gforce;
        /// <summary>
        /// Applied to the rising target and to each position passed to setPosition before it is
        /// stored.
        /// </summary>
        Func<XMath.Vec3, XMath.Vec3> _clamp;

        public void init( double gravity, XMath.Vec3 sourcePosition, Func<XMath.Vec3, XMath.Vec3> clamp)
        {
            this._gravity = gravity;
            this._position = sourcePosition;
            this._elapsed = 0.0;
            this._state = FloatingTrack.EFloatingState.Undetermined;
            this._clamp = clamp;
        }

        public void setRisingArgs(double uptime, XMath.Vec3 targetPosition)
        {
            // Only the first call after init has any effect; later calls are ignored.
            if (this._state == FloatingTrack.EFloatingState.Undetermined)
            {
                this._targetPosition = this._clamp.Invoke(targetPosition);
                XMath.Vec3 diff = this._targetPosition - this._position;
                double length = diff.magnitude;
                this._uptime = uptime;
                XMath.Vec3 ln = diff / length;
                this._rforce = ln * this._gravity;
                this._gforce = XMath.Vec3.zero;
                // The start speed solves length = v0·t + ½·g·t². With length 10, uptime 2 and
                // gravity 1, v0 = 10/2 − 1 = 4, and 4·2 + ½·1·4 = 10.
                this._v0 = ln * (length / this._uptime - 0.5 * this._gravity * this._uptime);
                this._state = FloatingTrack.EFloatingState.Rising;
            }
        }

        public void setGForce(XMath.Vec3 gforce)
        {
            this._gforce = gforce;
        }

        public void setPosition(XMath.Vec3 pos)
        {
            // Ignored unless the track is already falling; the new position restarts the fall from
            // rest.
            if (this._state == FloatingTrack.EFloatingState.Falling)
            {
                this._state = FloatingTrack.EFloatingState.Falling;
                this._position = this._clamp.Invoke(pos);
                this._v0 = XMath.Vec3.zero;
            }
        }

        public override bool update(double dt)
        {
            switch (this._state)
            {
                case FloatingTrack.EFloatingState.Rising:
                    {
                        this._elapsed += dt;
                        // Step-by-step integration does not land exactly on the target, so the
                        // position is snapped there when the time is up.
                        if (this._elapsed >= this._uptime)
                        {
                            this._state = FloatingTrack.EFloatingState.Falling;
                            this._position = this._targetPosition;
                            this._v0 = XMath.Vec3.zero;
                        }
                        else
                        {
                            this._v0 += this._rforce * dt;
                            this._position += this._v0 * dt;
                        }
                        break;
                    }
                case FloatingTrack.EFloatingState.Falling:
                    {
                        this._v0 += this._gforce * dt;
                        XMath.Vec3 pos = this._position;
                        pos += this._v0 * dt;
                        if (pos.y <= 0.0)
                        {
                            pos.y = 0.0;
                            this._position = pos;
                            return false;
                        }
                        else
                        {
                            this._position = pos;
                        }
                        break;
                    }
            }
            return true;
        }
    }
}
