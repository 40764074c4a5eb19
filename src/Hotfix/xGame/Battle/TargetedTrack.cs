/*
 * Steers a projectile straight toward a target position that a delegate supplies on every update,
 * moving a fixed distance per step.
 */
using System;
using MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
	public class TargetedTrack:AbstractBulletTrack
	{

		 private Func<Vec3> _target;
        private double _speed;
        private double _radius;
        private double _lifetime;

		
		
		public TargetedTrack()
		{
		}

		public void init(Vec3 sourcePosition, Func<Vec3> target, double speed, double radius, double lifetime) 
        {
            _position = sourcePosition;
            _target = target;
            _speed = speed;
            _radius = radius;
            _lifetime = lifetime;
        }

        public override bool update(double dt)
        {
            var trace = _target() - _position;
            double distance = _speed * dt;
            // The step is speed·dt, whatever distance remains, so near the target it can pass it.
            Vec3 newposition = _position + (trace.normalized * distance);

            _position = newposition;

            // A lifetime of 0 or less never counts down, so update keeps returning true.
            if(_lifetime > 0){
                _lifetime -= dt;
                if(_lifetime <= 0){
                    return false;
                }
            }

            return true;
        }
	}
}
