/*
 * A double-precision 2D vector for battle math: a mutable struct with length, normalization and
 * scaling members, dot, angle and rotation helpers, arithmetic operators and implicit conversions
 * to and from UnityEngine.Vector3. The angle methods return degrees through Number.rad2deg and
 * report 0 for near-zero vectors. Rotate takes radians. The underscore variants repeat the angle
 * math on raw components without building Vec2 values.
 */
using System;
using UnityEngine;

namespace MonoScript.xGame.Battle.XMath
{
    /// <summary>
    /// 2D向量结构
    /// </summary>
    public struct Vec2
    {
        public double x;
        public double y;

        public double magnitude
        {
            get { return Math.Sqrt(x * x + y * y); }
        }

        public double sqrMagnitude
        {
            get { return x * x + y * y; }
        }

        /// <summary>
        /// normalized向量
        /// </summary>
        public Vec2 normalized
        {
            get
            {
                double mag = this.magnitude;
                // A zero-length vector gives preRatio 0, so the result is (0,0) instead of a
                // division by zero.
                double preRatio = mag > 0 ? 1.0 / mag : 0;
                return new Vec2(this.x * preRatio, this.y * preRatio);
            }
        }

        /// <summary>
        /// 规格化
        /// </summary>
        public void Normalize()
        {
            double mag = this.magnitude;
            double preRatio = mag > 0 ? 1.0 / mag : 0;
            // Changes this value in place, while normalized returns a new vector.
            x *= preRatio; y *= preRatio;
        }

        /// <summary>
        /// 比例缩放
        /// </summary>
        /// <param name="v"></param>
        public void Scale(double v)
        {
            x *= v; y *= v;
        }

        /// <summary>
        /// 快速设置向量值
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public void Set(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        /// <summary>
        /// 获得2个向量的距离
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static double Distance(Vec2 a, Vec2 b)
        {
            // Example: Distance((0,0),(3,4)) is the magnitude of (-3,-4), which is 5.
            return (a - b).magnitude;
        }

        /// <summary>
        /// 向量点积
        /// </summary>
        public static double Dot(Vec2 a, Vec2 b)
        {
            return a.x * b.x + a.y * b.y;
        }

        /// <summary>
        /// 获得2个向量的夹角(0~180度)
        /// </summary>
        public static double Angle(Vec2 a, Vec2 b)
        {
            // One square root of the product of both squared lengths gives |a|·|b|. If that is
            // below 1e-15, one of the vectors is treated as zero and the angle is 0.
            double mag = Math.Sqrt((a.x * a.x + a.y * a.y) * (b.x * b.x + b.y * b.y));
            if (mag < Number.kEpsilonNormalSqrt)
            {
                return 0;
            }

            //点积公式
            double dot = Dot(a, b) / mag;
            // Rounding can push dot slightly past ±1, where Math.Acos returns NaN, so it is
            // clamped. Example: a=(1,0) and b=(0,1) give dot 0, and Acos(0)·rad2deg is 90.
            if (dot > 1.0) { dot = 1.0; }
            else if (dot < -1.0) { dot = -1.0; }

            return Math.Acos(dot) * Number.rad2deg;
        }

        /// <summary>
        /// 获取有向角 带方向的角度(-180 == 180)
        /// </summary>
        public static double SignedAngle(Vec2 a, Vec2 b)
        {
            double angle = Angle(a, b);
            // The sign comes from the 2D cross product. For a=(1,0) and b=(0,1) it is 1, giving
            // +90; swapping them gives -1 and -90. Opposite vectors have cross 0 and report +180.
            return (a.x * b.y - a.y * b.x) >= 0 ? angle : -angle;
        }

        /// <summary>
        /// 向量点积 带最底层的运算效率
        /// </summary>
        public static double Dot_(double ax, double ay, double bx, double by)
        {
            return ax * bx + ay * by;
        }

        /// <summary>
        /// 获得2个向量的夹角 带最底层的运算效率(0~180度)
        /// </summary>
        public static double Angle_(double ax, double ay, double bx, double by)
        {
            double mag = Math.Sqrt((ax * ax + ay * ay) * (bx * bx + by * by));
            if (mag < Number.kEpsilonNormalSqrt)
            {
                return 0;
            }

            //点积公式
            double dot = Dot_(ax, ay, bx, by) / mag;
            if (dot > 1.0) { dot = 1.0; }
            else if (dot < -1.0) { dot = -1.0; }

            return Math.Acos(dot) * Number.rad2deg;
        }

        /// <summary>
        /// 获取有向角 带最底层的运算效率 带方向的角度(-180 == 180) 
        /// </summary>
        public static double SignedAngle_(double ax, double ay, double bx, double by)
        {
            double angle = Angle_(ax, ay, bx, by);
            return (ax * by - ay * bx) >= 0 ? angle : -angle;
        }

        /// <summary>
        /// 旋转角度
        /// </summary>
        /// <param name="v"></param>
        /// <param name="angle"></param>
        public static Vec2 Rotate(Vec2 v, double angle)
        {
            //旋转角度 根据姿态矩阵变换
            double cosRad = Math.Cos(angle);
            // Math.Cos and Math.Sin take radians, unlike the degrees the angle methods return.
            // Positive angles turn counterclockwise, so (1,0) rotated by pi/2 gives about (0,1).
            double sinRad = Math.Sin(angle);
            double tmpx = v.x * cosRad - v.y * sinRad;
            double tmpy = v.x * sinRad + v.y * cosRad;
            return new Vec2(tmpx, tmpy);
        }

        /// <summary>
        /// 向量加法
        /// </summary>
        public static Vec2 operator +(Vec2 a, Vec2 b)
        {
            return new Vec2(a.x + b.x, a.y + b.y);
        }

        /// <summary>
        /// 向量减法
        /// </summary>
        public static Vec2 operator -(Vec2 a, Vec2 b)
        {
            return new Vec2(a.x - b.x, a.y - b.y);
        }

        public static Vec2 operator *(Vec2 a, double b)
        {
            return new Vec2(a.x * b, a.y * b);
        }

        public static Vec2 operator *(double b, Vec2 a)
        {
            return new Vec2(a.x * b, a.y * b);
        }

        public static Vec2 operator /(Vec2 a, double b)
        {
            return new Vec2(a.x / b, a.y / b);
        }

        /// <summary>
        /// The number divided by each component.
        /// </summary>
        public static Vec2 operator /(double b, Vec2 a)
        {
            // A zero component gives infinity or NaN under double division, with no exception.
            return new Vec2(b / a.x, b / a.y);
        }

        public static readonly Vec2 right = new Vec2(1.0, 0.0);
        public static readonly Vec2 left = new Vec2(-1.0, 0.0);
        public static readonly Vec2 up = new Vec2(0.0, 1.0);
        public static readonly Vec2 down = new Vec2(0.0, -1.0);
        public static readonly Vec2 zero = new Vec2(0.0,0.0);

        public static implicit operator UnityEngine.Vector3(Vec2 v)
        {
            // The float casts lose precision, and the two-argument Vector3 constructor sets z to
            // 0.
            return new Vector3((float)v.x, (float)v.y);
        }

        public static implicit operator Vec2(UnityEngine.Vector3 v)
        {
            return new Vec2(v.x,v.y);
        }

        public override string ToString()
        {
            return string.Format("Vec2({0}, {1})", this.x, this.y);
        }

        public Vec2(double x, double y)
        {
            this.x = x;
            this.y = y;
        }
    }
}
