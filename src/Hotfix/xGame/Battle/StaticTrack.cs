/*
 * Holds a projectile at its source position and runs an action after a first wait, then once per
 * interval, until the repeat count is used up.
 */
using System;
using MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
	public class StaticTrack:AbstractBulletTrack
	{
		private Action _action;
		private double _time;
		private double _interval;
		private int _repeat;
		
		public StaticTrack()
		{
		}
		
		public void init(double time, double interval, int repeat, Vec3 sourcePosition, Action action)
        {
            _time = time;
            _interval = interval;
            _repeat = repeat;
            _position = sourcePosition;
            _action = action;
        }

        public override bool update(double dt)
        {
            // Adding the interval back keeps the overshoot: time 1, interval 0.5 and dt 1.2 leave
            // 0.3. One update runs at most one action. A repeat of 0 still runs once and then
            // ends.
            _time -= dt;
            if (_time <= 0)
            {
                _time += _interval;
                _repeat--;
                if (_action != null)
                {
                    _action();
                }
                return _repeat > 0;
            }

            return true;
        }
	}
}
