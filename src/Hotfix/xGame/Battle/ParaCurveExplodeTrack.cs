/*
 * Moves a projectile from a source to a target point along a sine-shaped arc over a fixed delay.
 * After arriving it stays put and fires an apply callback a set number of times at a fixed
 * interval. update returns true while the track lives and false right after the last apply.
 */
using System;
using MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
	public class ParaCurveExplodeTrack:AbstractBulletTrack
	{
		
		 private double _delay;
        private bool _reached;
        private int _repeating;
        private int _repeats;
        private double _interval;
        private double _elapsed;
        private Vec3 _point;
        private Vec3 _start;
        private double _x;
        private double _speed;
        private double _height;
        private double _pivot;

        private Action _onReach;
        private Action<bool> _onApply;
		
		public ParaCurveExplodeTrack()
		{
		}
		
		/// <summary>
		/// _speed is 1/delay, so progress _x runs from 0 to 1 in delay seconds. _height is chosen
		/// so that sin(_x·_pivot)·_height equals expHeight at _x = 1. For example, sinBase 0.5
		/// gives _pivot = π/2 and _height = expHeight.
		/// </summary>
		public void init(Vec3 sourcePosition, Vec3 point, int repeat, double delay, double interval, double sinBase, double expHeight, Action onReach, Action<bool> onApply)
        {
            _position = sourcePosition;
            _delay = delay;

            _repeating = repeat;
            _repeats = repeat;
            _interval = interval;
            _elapsed = 0;

            _point = point;

            _start = _position;
            _speed = 1 / _delay;
            _x = 0;

            _pivot = Math.PI * sinBase;

            _height = expHeight / Math.Sin(_pivot);

            _onReach = onReach;
            _onApply = onApply;
        }

        public override bool update(double dt)
        {
            if (_reached)
            {
                _elapsed += dt;

                while (_elapsed >= _interval)
                {
                    // curTimes holds the count before the decrement, so only the first apply gets
                    // true. Example: repeat 3, interval 0.5 and a dt of 1.2 after arrival apply
                    // twice (true, then false) and leave 0.2 in _elapsed.
                    int curTimes = _repeating--;
                    _elapsed -= _interval;

                    _onApply(curTimes == _repeats);

                    if (_repeating == 0)
                    {
                        return false;
                    }
                }

                return true;
            }

            _x = Number.Clamp(_x + _speed * dt, 0, 1);

            // The update that reaches the target fires onReach but keeps the last interpolated
            // position; time toward the first apply starts counting on the next update.
            if (_x >= 1)
            {
                _reached = true;
                _onReach();
            }
            else
            {
                var position = Vec3.LerpXZ(_start, _point, _x);
                // Height is absolute: it is not offset by the start or target y.
                position.y = Math.Sin(_x * _pivot) * _height;

                _position = position;
            }

            return true;
        }
	}
}
