using System;

namespace MonoScript.xGame.Battle.XMath
{
    /// <summary>
    /// 3D向量结构
    /// </summary>
    public struct Vec3
    {
        public double x;
        public double y;
        public double z;

        public double magnitude
        {
            get { return Math.Sqrt(x * x + y * y + z * z); }
        }

        /// <summary>
        /// normalized向量
        /// </summary>
        public Vec3 normalized
        {
            get
            {
                double mag = this.magnitude;
                // A zero vector normalizes to (0, 0, 0) instead of dividing by zero.
                double preRatio = mag > 0 ? 1.0 / mag : 0;
                return new Vec3(this.x * preRatio, this.y * preRatio, this.z * preRatio);
            }
        }

        /// <summary>
        /// The vector flattened onto the ground plane (y = 0).
        /// </summary>
        public static Vec3 CloneXZ(Vec3 v)
        {
            return new Vec3(v.x, 0.0, v.z);
        }

        /// <summary>
        /// x and z interpolated from a to b by t, not clamped; y is 0.
        /// </summary>
        public static Vec3 LerpXZ(Vec3 a, Vec3 b, double t)
        {
            return new Vec3(Number.Lerp(a.x, b.x, t), 0.0, Number.Lerp(a.z, b.z, t));
        }

        /// <summary>
        /// 向量加法
        /// </summary>
        public static Vec3 operator +(Vec3 a, Vec3 b)
        {
            return new Vec3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        /// <summary>
        /// 向量减法
        /// </summary>
        public static Vec3 operator -(Vec3 a, Vec3 b)
        {
            return new Vec3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vec3 operator *(Vec3 a, double b)
        {
            return new Vec3(a.x * b, a.y * b, a.z * b);
        }

        public static Vec3 operator /(Vec3 a, double b)
        {
            return new Vec3(a.x / b, a.y / b, a.z / b);
        }

        public static readonly Vec3 zero = new Vec3(0.0, 0.0, 0.0);

        public Vec3(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }
}
