/*
 * A three-component double vector with distance, length, dot product, normalization,
 * tolerance-based equality, component-wise min and max, and arithmetic operators. It can also copy
 * itself into caller-supplied native point or vector objects.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public struct RCVector3d
    {
        public double x, y, z;

        public RCVector3d(double dx, double dy, double dz)
        {
            x = dx;
            y = dy;
            z = dz;
        }

        /// <summary>
        /// Fills the caller-supplied native point with x, y and z and returns that same pointer.
        /// </summary>
        public unsafe AcGePoint3d* ToAcGePoint3D(AcGePoint3d* a)
        {
            Module1.AcGePoint3d_Set(a, x, y, z);
            return a;
        }

        public unsafe AcGeVector3d* ToAcGeVector3D(AcGeVector3d* a)
        {
            Module1.AcGeVector3d_Set(a, x, y, z);
            return a;
        }

        public double DistanceSqTo(RCVector3d v)
        {
            // Squared distance avoids a square root: from (1, 2, 3) to (4, 6, 3) the difference is
            // (3, 4, 0), which gives 25.
            var dv = new RCVector3d(v.x - x, v.y - y, v.z - z);
            return dv.y * dv.y + dv.x * dv.x + dv.z * dv.z;
        }

        public void Normalize()
        {
            double m = Length();

            // Vectors of length 1e-7 or less are left unchanged, so a zero vector stays zero
            // instead of becoming NaN; (3, 4, 0) has length 5 and becomes (0.6, 0.8, 0).
            if (!(Math.Abs(m - 0.0) <= 1e-7))
            {
                x /= m;
                y /= m;
                z /= m;
            }
        }

        public double Length()
        {
            return Math.Sqrt(x * x + y * y + z * z);
        }

        public double LengthSq()
        {
            return x * x + y * y + z * z;
        }

        public double Dot(RCVector3d v)
        {
            return y * v.y + x * v.x + z * v.z;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equality(RCVector3d v)
        {
            // The tolerance applies to the squared distance, so points up to about 0.000316 apart
            // count as equal; (0, 0, 0) and (0.0001, 0, 0) give 1e-8 and are equal.
            return Math.Abs(DistanceSqTo(v) - 0.0) <= 1e-7;

        }
        public static RCVector3d Min(RCVector3d v1, RCVector3d v2)
        {
            // Each component is chosen separately, so Min((1, 5, 2), (3, 0, 2)) is (1, 0, 2),
            // which may match neither input.
            double x = v1.x < v2.x ? v1.x : v2.x;
            double y = v1.y < v2.y ? v1.y : v2.y;
            double z = v1.z < v2.z ? v1.z : v2.z;

            return new RCVector3d(x, y, z);
        }

        public static RCVector3d Max(RCVector3d v1, RCVector3d v2)
        {
            double x = v1.x > v2.x ? v1.x : v2.x;
            double y = v1.y > v2.y ? v1.y : v2.y;
            double z = v1.z > v2.z ? v1.z : v2.z;

            return new RCVector3d(x, y, z);
        }

        public static RCVector3d operator +(RCVector3d v1, RCVector3d v2)
        {
            var result = new RCVector3d();
            result.x = v1.x + v2.x;
            result.y = v1.y + v2.y;
            result.z = v1.z + v2.z;

            return result;
        }

        public static RCVector3d operator -(RCVector3d v1, RCVector3d v2)
        {
            var result = new RCVector3d();

            result.x = v1.x - v2.x;
            result.y = v1.y - v2.y;
            result.z = v1.z - v2.z;

            return result;
        }

        /// <summary>
        /// As with the 2D type, only scalar * vector is defined.
        /// </summary>
        public static RCVector3d operator *(double s, RCVector3d v2)
        {
            var result = new RCVector3d();

            result.x = v2.x * s;
            result.y = v2.y * s;
            result.z = v2.z * s;

            return result;
        }

        public override string ToString()
        {
            // Each component prints with exactly four decimals in the current culture, so (1, 2.5,
            // -0.33333) prints as (1.0000, 2.5000, -0.3333).
            return string.Format("({0:0.0000}, {1:0.0000}, {2:0.0000})",
                                x, y, z);
        }
    }
}
