using System;
using System.Linq;

namespace MonoScript.xGame.Battle.XMath
{
    public static class Number
    {
        /// <summary>
        /// 浮点数最大值
        /// </summary>
        public static readonly double maxValue = double.MaxValue;

        /// <summary>
        /// 浮点数最小值
        /// </summary>
        public static readonly double minValue = double.MinValue;

        /// <summary>
        /// This value lies far below the accuracy of most double results, so Approximately acts
        /// almost as exact equality; IsZero uses the looser kEpsilon.
        /// </summary>
        public static readonly double epsilon = 1.401298E-45d;

        public static readonly double half = 0.5d;
        public static readonly double one = 1.0d;
        public static readonly double ten = 10.0d;
        public static readonly double hundred = 100.0d;

        public static readonly double zero = 0d;

        /// <summary>
        /// 模拟重力加速度
        /// </summary>
        public static readonly double gravity = 9.0d;

        /// <summary>
        /// 浮点运算精度
        /// </summary>
        public static readonly double kEpsilon = 0.00001;

        /// <summary>
        /// Threshold on the product of squared lengths in Angle; below it either vector counts as
        /// zero length and the angle is taken as 0.
        /// </summary>
        public static readonly double kEpsilonNormalSqrt = 1e-15;

        /// <summary>
        ///  1.0/sqrt2
        /// </summary>
        public static readonly double k1OverSqrt2 = 0.7071067811865476;

        /// <summary>
        /// π 常量
        /// </summary>
        public static readonly double pi = Math.PI;

        public static readonly double deg2rad = 0.017453292519943295;

        public static readonly double rad2deg = 57.29577951308232;

        /// <summary>
        /// 获得数字符号
        /// </summary>
        /// <param name="v"></param>
        /// <returns>
        /// 返回值为-1(小于0),0(等于0),1(大于0)
        /// </returns>
        public static int Sign(double v)
        {
            // Values within kEpsilon of zero report 0, whether slightly negative or positive.
            return IsZero(v) ? 0 : (v > 0 ? 1 : -1);
        }

        /// <summary>
        /// 是否是浮点0
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool IsZero(double value)
        {
            return Math.Abs(value) < kEpsilon;
        }

        /// <summary>
        /// 返回两个浮点数是否在误差精度之内相等
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool Approximately(double a, double b)
        {
            return Math.Abs(a - b) < epsilon;
        }

        /// <summary>
        /// 浮点数在区段内进行插值
        /// </summary>
        public static double Lerp(double a, double b, double p)
        {
            // p is not clamped, so values outside 0 to 1 extrapolate; for example a=0, b=10, p=1.5
            // gives 15.
            return a + (b - a) * p;
        }

        public static double Clamp(double a, double min, double max)
        {
            // If min is greater than max, the result is always min.
            return Math.Max(Math.Min(a, max), min);
        }

    }
}
