// Stand-in for Unity's math types, not Unity: Vector2, Vector3, Quaternion, Mathf and Random.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);

        /// <summary>
        /// This constructor is private in this stub, unlike Unity's Quaternion constructor, which
        /// is public.
        /// </summary>
        Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// Unity offers this product as the public * operator; in this stub it is an internal
        /// method.
        /// </summary>
        internal static Quaternion Multiply(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        /// <summary>
        /// As Unity's: z degrees about the z axis, then x about x, then y about y.
        /// </summary>
        internal static Quaternion Euler(Vector3 degrees)
        {
            // Euler is internal in this stub and takes only a Vector3, unlike Unity's public
            // Euler, which also takes three floats.
            return Multiply(Multiply(About(degrees.y, 0, 1, 0), About(degrees.x, 1, 0, 0)), About(degrees.z, 0, 0, 1));
        }

        static Quaternion About(float degrees, float ax, float ay, float az)
        {
            double half = degrees * Math.PI / 360;
            float sin = (float)Math.Sin(half);
            return new Quaternion(ax * sin, ay * sin, az * sin, (float)Math.Cos(half));
        }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return Math.Abs(value);
        }

        public static float Abs(float value)
        {
            return Math.Abs(value);
        }

        public static int CeilToInt(float value)
        {
            return (int)Math.Ceiling(value);
        }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// From min up to max, max left out.
        /// </summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}
