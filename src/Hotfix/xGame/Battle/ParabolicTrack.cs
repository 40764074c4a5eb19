/*
 * Moves a projectile under constant gravity with semi-implicit Euler steps, in four setups: a
 * given start velocity; a target point with known gravity and flight time; a peak point reached at
 * a given time; or a peak height plus target point in a given time. Each init_4 method sets the
 * mode, border reaction and start point, then stores or solves the start velocity. The target and
 * peak solvers also set _flyTime, and the peak ones derive the gravity. update then advances the
 * projectile each frame and returns false when the flight ends. A crossing of the left or right x
 * border ends, drops or bounces it.
 */
using System;
using MonoScript.xGame.Battle.XMath;
using UnityEngine;

namespace Hotfix.xGame.Battle
{
	public class ParabolicTrack:IBulletTrack
	{

		 protected EParabolicType _type;
        protected EBoarderEvent _borderEvt;
        protected double _flyTime = 0;
        
        protected double _flyElapsed = 0;
        protected Vec3 _initVelocity;
        protected double _gravity;
        protected Vec3 _curVelocity;
        protected Vec3 _curPosition;
        protected Vec3 _sourcePt;
        protected double _borderL;
        protected double _borderR;
        protected bool _hitBorder;
        /// <summary>
        /// Vertical speed given to the projectile when it hits a border in Drop or Bound mode.
        /// </summary>
        protected double _hitBorderDropSpeed_y = -10;
        /// <summary>
        /// Share of the horizontal speed kept, reversed in sign, on a Bound hit.
        /// </summary>
        protected double _hitBorderBoundCoef_x = 0.3;
        /// <summary>
        /// When true, every mode except the start-velocity one ends once _flyTime has elapsed. When
        /// false, those modes end like the start-velocity mode, at y &lt;= 0 while falling.
        /// </summary>
        protected bool _stopAtTarget = true;
		 public bool stopAtTarget{
			 get{
				 return _stopAtTarget;
			 }set{
				 _stopAtTarget=value;
			 }
		 }
        
		 public Vec3 position{
			 get{
				 return _curPosition;
			 }
		 }

		 public double gravity{
			 get{
				 return _gravity;
			 }
			 set{
				 _gravity=value;
			 }
		 }

		 public  Vec3 curVelocity{
			 get{
				 return _curVelocity;
			 }
			 set{
				 _curVelocity=value;
			 }
		 }

		 /// <summary>
		 /// Returns the same value as position; its setter does nothing.
		 /// </summary>
		 public Vec3 currentPosition{
			 get{
				 return _curPosition;
			 }
			 private set{
				 
			 }
		 }

		 
		 /// <summary>
		 /// Only the current velocity changes; _initVelocity, _gravity and _flyTime stay as they
		 /// were.
		 /// </summary>
		 public void addVelocity(Vec3 addVel){
			 _curVelocity+=addVel;
		 }

		 public double hitBorderDropSpeed
        {
            get
            {
                return _hitBorderDropSpeed_y;
            }
            set
            {
                _hitBorderDropSpeed_y = value;
            }
        }

        public double hitBorderBoundCoef
        {
            get
            {
                return _hitBorderBoundCoef_x;
            }
            set
            {
                _hitBorderBoundCoef_x = value;
            }
        }

        public void init_4InitVelocity(EBoarderEvent borderEvt, Vec3 source, Vec3 velocity, double gravity, double LeftBorder, double RightBorder)
        {
            _type = EParabolicType.Parab_InitVelocity;

            _borderEvt = borderEvt;

            _gravity = gravity;
            _initVelocity = velocity;
            _curVelocity = _initVelocity;

            _curPosition = source;
            _sourcePt = source;

            _flyElapsed = 0;

            initBorder(LeftBorder, RightBorder);
        }

        /// <summary>
        /// Gravity is stored before the velocity is solved, because calcInitVelocity2Target divides
        /// by it and starts from _curPosition.
        /// </summary>
        public void init_4TargetPoint(EBoarderEvent borderEvt, Vec3 source, Vec3 target, double gravity, double flyTime, double LeftBorder, double RightBorder)
        {
            _type = EParabolicType.Parab_TargetPoint;

            _borderEvt = borderEvt;

            _gravity = gravity;

            _curPosition = source;
            _sourcePt = source;

            _flyElapsed = 0;

            _curVelocity = calcInitVelocity2Target(target, flyTime);

            initBorder(LeftBorder, RightBorder);
        }

        public void setTargetPointArgs(Vec3 target, double flyTime)
        {
            // The flight is solved anew from the current position, so its time starts again.
            _flyElapsed = 0;
            _curVelocity = calcInitVelocity2Target(target, flyTime);
        }

        /// <summary>
        /// Gravity is not passed in here; calcInitVelocity2Peak derives it from the peak offset and
        /// flyTime.
        /// </summary>
        public void init_4PeakPoint(EBoarderEvent borderEvt, Vec3 source, Vec3 peakPoint, double flyTime, double LeftBorder, double RightBorder)
        {
            _type = EParabolicType.Parab_PeakPoint;

            _borderEvt = borderEvt;
            _curPosition = source;
            _sourcePt = source;

            _flyElapsed = 0;
            _curVelocity = calcInitVelocity2Peak(peakPoint, flyTime);

            initBorder(LeftBorder, RightBorder);
        }

        public void setPeakPointArgs(Vec3 peakPoint, double flyTime)
        {
            _flyElapsed = 0;
            _curVelocity = calcInitVelocity2Peak(peakPoint, flyTime);
        }

        /// <summary>
        /// _sourcePt must be set before the solve, since the solver reads it. If the peak is not
        /// above both ends, the velocity becomes zero.
        /// </summary>
        public void init_4PeakAndTargetPoint(EBoarderEvent borderEvt, Vec3 source, Vec3 target, double peakY, double flyTime, double LeftBorder, double RightBorder)
        {
            _type = EParabolicType.Parab_PeakAndTargetPoint;

            _borderEvt = borderEvt;
            _curPosition = source;
            _sourcePt = source;

            _curVelocity = calcInitVelocity2TargetWithPeak(peakY, target, flyTime);

            _flyElapsed = 0;
            initBorder(LeftBorder, RightBorder);
        }

        /// <summary>
        /// Solves from _sourcePt and leaves _flyElapsed as it is.
        /// </summary>
        public void setPeakAndTargetPointArgs(double peakY, Vec3 target, double flyTime)
        {
            _curVelocity = calcInitVelocity2TargetWithPeak(peakY, target, flyTime);
        }

        private void init(EParabolicType parabType, EBoarderEvent borderEvt, double gravity, Vec3 initVel,
        Vec3 sourcePt, Vec3 targetPt, Vec3 peakPt, double flyTime, double LeftBorder, double RightBorder)
        {
            _type = parabType;

            _borderEvt = borderEvt;

            _gravity = gravity;
            _initVelocity = initVel;
            _curVelocity = _initVelocity;

            _flyElapsed = 0;

            _curPosition = sourcePt;
            _sourcePt = sourcePt;

            if (parabType == EParabolicType.Parab_PeakPoint)
            {
                calcInitVelocity2Peak(peakPt, flyTime);
            }
            else if (parabType == EParabolicType.Parab_TargetPoint)
            {
                calcInitVelocity2Target(targetPt, flyTime);
            }
            else if(parabType == EParabolicType.Parab_PeakAndTargetPoint)
            {
                calcInitVelocity2TargetWithPeak(peakPt.y, targetPt, flyTime);
            }

            initBorder(LeftBorder, RightBorder);
        }

        protected void initBorder(double LeftBorder, double RightBorder)
        {         
            _borderL = LeftBorder;
            _borderR = RightBorder;
        }

        /// <summary>
        /// The end checks run before the step, so the update that ends the flight does not move the
        /// projectile. _flyElapsed counts from the last init or set call that reset it.
        /// </summary>
        public bool update(double dt)
        {
            _flyElapsed += dt;

            if (_type == EParabolicType.Parab_InitVelocity )
            {
                if ((_curPosition.y <= 0) && (_curVelocity.y < 0))
                    return false;
            }
            else
            {
                if (_stopAtTarget)
                {
                    if (_flyElapsed >= _flyTime)
                        return false;
                }
                else
                {
                    if ((_curPosition.y <= 0) && (_curVelocity.y < 0))
                        return false;
                }
            }

            // After a border hit, Die ends the flight on the next update. Drop and Bound keep
            // falling under gravity, with no more border checks, until y <= 0.
            if (_hitBorder)
            {
                if (_borderEvt == EBoarderEvent.BorderEvt_Die)
                    return false;
                
                {
                    // Velocity is updated before position, so each step moves with the new
                    // velocity.
                    _curVelocity.y = _curVelocity.y - dt * _gravity;
                    _curPosition = _curPosition + (_curVelocity * dt);

                    if (_curPosition.y <= 0)
                    {
                        return false;
                    }
                }
            }
            else
            {
                _curVelocity.y = _curVelocity.y - dt * _gravity;
                _curPosition = _curPosition + (_curVelocity * dt);

                // 触碰边界
                if (_curPosition.x <= _borderL)
                {
                    onHitBorder(_borderL);
                }

                if (_curPosition.x >= _borderR)
                {
                    onHitBorder(_borderR);
                }
            }            

            return true;
        }

        /// <summary>
        /// The position is clamped onto the border. Drop zeroes the x and z speeds. Bound reverses
        /// the x speed and scales it, so vx 8 with 0.3 becomes -2.4, and keeps z. Both set the
        /// vertical speed to hitBorderDropSpeed, while Die changes only the flag and the position.
        /// </summary>
        protected void onHitBorder(double border)
        {
            _hitBorder = true;
            _curPosition.x = border;

            if (_borderEvt == EBoarderEvent.BorderEvt_Drop)
            {
                // reset velocity
                _curVelocity.x = _curVelocity.z = 0;
                _curVelocity.y = hitBorderDropSpeed;
            }
            else if (_borderEvt == EBoarderEvent.BorderEvt_Bound)
            {
                // reset velocity
                _curVelocity.x = -_curVelocity.x*_hitBorderBoundCoef_x;

                _curVelocity.y = hitBorderDropSpeed;
            }
        }

        /// <summary>
        /// Treats the peak as the top of the arc, reached at flyTime. Vertical start speed is
        /// 2·dy/t and gravity is that speed over t, so vertical speed falls to zero exactly at the
        /// peak. Example: a rise of 4 in 2 s gives vy 4 and gravity 2, and 4·2 − 0.5·2·4 = 4.
        /// </summary>
        protected Vec3 calcInitVelocity2Peak(Vec3 peakPt, double flyTime)
        {            
            _flyTime = flyTime;
            Vec3 Vv = peakPt - _curPosition;
            this._initVelocity.x = Vv.x / flyTime;
            _initVelocity.z = Vv.z / flyTime;
            _initVelocity.y = 2 * Vv.y / flyTime;
            _gravity = _initVelocity.y / flyTime;

            return _initVelocity;
        }

        protected Vec3 calcInitVelocity2Target(Vec3 targetPt, double flyTime)
        {
            _flyTime = flyTime;
            Vec3 deltaPos = targetPt - _curPosition;
            _initVelocity.x = deltaPos.x / flyTime;
            _initVelocity.z = deltaPos.z / flyTime;

            double h0 = _curPosition.y;
            double h1 = targetPt.y;
            // t is the time from launch to the top of the arc, from h1 − h0 = vy·T − g·T²/2 with
            // vy = g·t. Example: g 10, T 2 and a rise of 5 give t = 0.25 + 1 = 1.25, vy 12.5, and
            // 12.5·2 − 20 = 5. With positive gravity, t is negative only when the target lies more
            // than g·T²/2 below the start. The branch then launches downward at |dh|/T − g·T/2.
            double t = (h1 - h0) / _gravity / flyTime + 0.5 * flyTime;      // (tend-t) = Vv/G   
            if (t < 0)
            {
                _initVelocity.y = Math.Abs(targetPt.y - _curPosition.y) / flyTime - 0.5f * _gravity * flyTime;
                _initVelocity.y = -Math.Abs(_initVelocity.y);
            }else
            {
                _initVelocity.y = _gravity * t;
            }            

            return _initVelocity;
        }

        /// <summary>
        /// Derives the flight time from gravity: rise and fall times are each sqrt(2h/g). Example:
        /// g 10, rise 5 and drop 20 give 1 s + 2 s = 3 s and vy 10. On an invalid peak, _flyTime is
        /// not touched.
        /// </summary>
        protected Vec3 calcInitVelocity2TargetWithPeakEx(double peakY, Vec3 targetPt)
        {
            if ((peakY <= _sourcePt.y) || (peakY <= targetPt.y))
            {
                Debug.LogErrorFormat("calcInitVelocity2TargetWithPeak calc error: source_y{0}, peakY{1}, targetY{2}",
                    _sourcePt.y, peakY, targetPt.y);

                return Vec3.zero;
            }

            double h0 = peakY - _sourcePt.y;
            double h1 = peakY - targetPt.y;
            double Tv0 = Math.Sqrt(h0 * 2 / _gravity);
            double Tv1 = Math.Sqrt(h1 * 2/ _gravity);

            _flyTime = Tv0 + Tv1;
            Vec3 Vs = targetPt - _sourcePt;
            _initVelocity.x = Vs.x / _flyTime;
            _initVelocity.z = Vs.z / _flyTime;

            this._initVelocity.y = _gravity * Tv0;

            return _initVelocity;
        }

        /// <summary>
        /// Keeps flyTime and derives gravity instead. Rise and fall times split flyTime in the
        /// ratio sqrt(h0/h1). Example: h0 5, h1 20 and flyTime 3 give ratio 0.5, Tv0 1, Tv1 2, vy
        /// 10 and gravity 10. On an invalid peak, _flyTime and _gravity keep their old values.
        /// </summary>
        protected Vec3 calcInitVelocity2TargetWithPeak(double peakY, Vec3 targetPt, double flyTime)
        {
            if ((peakY <= _sourcePt.y) || (peakY <= targetPt.y))
            {
                Debug.LogErrorFormat("calcInitVelocity2TargetWithPeak calc error: source_y{0}, peakY{1}, targetY{2}",
                    _sourcePt.y, peakY, targetPt.y);

                return Vec3.zero;
            }

            _flyTime = flyTime;

            double h0 = peakY - _sourcePt.y;
            double h1 = peakY - targetPt.y;
            // h = 0.5 * G * Tv^2
            // Ratio = Tv0 / Tv1 = sqrt( h0 / h1 )
            double Ratio = Math.Sqrt(h0 / h1);

            // flyTime = Tv0 + Tv1 
            // Ratio = Tv0 / Tv1        
            double Tv0 = Ratio * flyTime / (1 + Ratio);          
            double Tv1 = flyTime - Tv0;

            Vec3 trace = targetPt - _sourcePt;
            _initVelocity.x = trace.x / _flyTime;
            _initVelocity.z = trace.z / _flyTime;
            _initVelocity.y = 2 * h0 / Tv0;

            _gravity = _initVelocity.y / Tv0;

            return _initVelocity;
        }


	}
}
