/*
 * Moves a projectile at constant speed along the horizontal direction from its source toward a
 * target, keeping its height, and ends after a fixed lifetime rather than on arrival.
 */
using System;
using MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
	public class StraightTargetHoriTrack:AbstractBulletTrack
	{
		
		private Vec3 _targetPosition;
        private Vec3 _direction;
        private double _speedHori;
        private double _radius;
        private double _lifetime;
		
		public StraightTargetHoriTrack()
		{
		}
		
		public void init(Vec3 sourcePosition, Vec3 targetPosition, double speed, double radius, double lifetime)
        {
            _position = sourcePosition;
            _lifetime = lifetime;
            // The target and the source are flattened with Vec3.CloneXZ before the direction is
            // taken, so the projectile keeps its height.
            _targetPosition = Vec3.CloneXZ(targetPosition);

            // With offsetX at 0, the target x and the radius stay as given.
            var offsetX = 0;

            _targetPosition.x += offsetX;
            _speedHori = speed;
            _radius = radius + Math.Abs(offsetX);

            var needMovePosition = _targetPosition - Vec3.CloneXZ(_position);
            var distance = needMovePosition.magnitude;
            // When source and target share x and z, _direction is not assigned here.
            if (distance > 0)
                _direction = needMovePosition / distance;
        }

        public override bool update(double dt)
        {
            _lifetime -= dt;

            double distanceMoveHori = _speedHori * dt;
            Vec3 newposition = _position + (_direction * distanceMoveHori);

            _position = newposition;

            // The position still advances on the update whose lifetime check ends the track.
            if(_lifetime <= 0)
            {
                return false;
            }

            return true;
        }
	}
}
