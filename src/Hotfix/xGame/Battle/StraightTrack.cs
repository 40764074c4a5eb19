/*
 * Moves a projectile along a fixed normalized direction at a horizontal speed, with an optional
 * vertical speed that gravity changes each step. It can clamp or stop at left and right x borders.
 * update returns false when the lifetime runs out, when it leaves the area with stopOutArea set,
 * or when it reaches the ground with stopAtGround and vertical motion.
 */
using System;
using MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
	public class StraightTrack:AbstractBulletTrack
	{
		 private double _gravity;
        private Vec3 _direction;
        private double _speedHori;
        private double _speedVert;
        private bool _vertMove;
        private double _lifetime;
        private bool _battleAreaConstraint;
        private bool _stopOutArea;
        private bool _stopAtGround;
        private double _RightBorder;
        private double _LeftBorder;

		public StraightTrack()
		{
		}

        public void init(Vec3 sourcePosition, Vec3 direction, double lifetime, double speedH, double speedV, double gravity, bool battleAreaConstraint, bool stopOutArea, bool stopAtGround, double LeftBorder, double RightBorder)
        {
            _gravity = gravity;
            _battleAreaConstraint = battleAreaConstraint;
            _stopOutArea = stopOutArea;
            _stopAtGround = stopAtGround;

            _lifetime = lifetime;
            _position = sourcePosition;
            _speedHori = speedH;
            _speedVert = speedV;

            // Vertical motion is on only for a nonzero starting vertical speed. With speedV 0,
            // gravity has no effect and y follows the direction alone.
            _vertMove = !Number.Approximately(_speedVert, 0);
            this._direction = direction.normalized;
            _RightBorder = RightBorder;
            _LeftBorder = LeftBorder;
        }

        public override bool update(double dt)
        {
            _lifetime -= dt;

            double distanceMoveHori = _speedHori * dt;
            Vec3 newposition = _position + (this._direction.normalized * distanceMoveHori);

            if (_vertMove)
            {
                // The step uses the speed from before gravity is applied, and gravity is added, so
                // a downward pull needs a negative value. Example: speedV 5, gravity -10 and dt
                // 0.1 move up 0.5 and leave speed 4. y never drops below 0.
                double distanceMoveVert = _speedVert * dt;
                _speedVert += _gravity * dt;

                newposition.y = Math.Max(this._position.y + distanceMoveVert, 0);
            }

            if (_battleAreaConstraint)
            {
                // Without stopOutArea, x is clamped to the border and the track goes on.
                if (newposition.x > _RightBorder)
                {
                    if (_stopOutArea)
                        return false;

                    newposition.x = _RightBorder;
                }

                if (newposition.x < _LeftBorder)
                {
                    if (_stopOutArea)
                        return false;
                    
                    newposition.x = _LeftBorder;
                }
            }

            this._position = newposition;

            if(_lifetime <= 0)
            {
                return false;
            }

            // Because y is clamped at 0, this ends the track on the first step that would go below
            // ground.
            if (_vertMove && _stopAtGround)
            {
                if (newposition.y <= 0)
                    return false;
            }

            return true;
        }
	}
}
