// Stand-in for Unity's Random: a shared, re-seedable pseudo-random generator.
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            // A seed here gives a different sequence from the one Unity's generator gives, so
            // values seeded in Unity are not reproduced.
            generator = new System.Random(seed);
        }

        public static float Range(float min, float max)
        {
            return (float)(min + (max - (double)min) * NextInclusive());
        }

        public static int Range(int min, int max)
        {
            if (min < max)
            {
                return generator.Next(min, max);
            }
            if (min > max)
            {
                // Unity returns a value in (max, min] here.
                return (int)(min - generator.NextInt64(0, (long)min - max));
            }
            return min;
        }

        public static Vector2 insideUnitCircle
        {
            get
            {
                double r = Math.Sqrt(generator.NextDouble());
                double angle = generator.NextDouble() * 2.0 * Math.PI;
                return new Vector2((float)(r * Math.Cos(angle)), (float)(r * Math.Sin(angle)));
            }
        }

        public static Vector3 onUnitSphere
        {
            get
            {
                double z = generator.NextDouble() * 2.0 - 1.0;
                double angle = generator.NextDouble() * 2.0 * Math.PI;
                double r = Math.Sqrt(1.0 - z * z);
                return new Vector3((float)(r * Math.Cos(angle)), (float)(r * Math.Sin(angle)), (float)z);
            }
        }

        public static Vector3 insideUnitSphere
        {
            get
            {
                double radius = Math.Cbrt(generator.NextDouble());
                return onUnitSphere * (float)radius;
            }
        }

        private static double NextInclusive()
        {
            // Next() yields 0..int.MaxValue-1, so this covers 0..1 with both ends included.
            return generator.Next() / (double)(int.MaxValue - 1);
        }
    }
}
