/*
 * A two-component double vector with addition, subtraction and scalar multiplication, plus methods
 * that write its values into caller-supplied native vector objects.
 */
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public struct RCVector2d
    {
        public double x, y;

        public RCVector2d(double dx, double dy)
        {
            x = dx;
            y = dy;
        }

        public unsafe Foundation.RCVector2d* ToReCapObject(Foundation.RCVector2d* a)
        {
            Module1.RCVector2d_Set(a, x, y);
            return a;
        }

        /// <summary>
        /// Fills a caller-supplied native AcGeVector2d with x and y and returns the same pointer.
        /// </summary>
        public unsafe AcGeVector2d* ToAcGeVector3D(AcGeVector2d* a)
        {
            Module1.AcGeVector2d_Set(a, x, y);
            return a;
        }

        /// <summary>
        /// Adds component by component: (1, 2) + (3, -5) gives (4, -3).
        /// </summary>
        public static RCVector2d operator +(RCVector2d v1, RCVector2d v2)
        {
            var result = new RCVector2d();
            result.x = v1.x + v2.x;
            result.y = v1.y + v2.y;

            return result;
        }

        public static RCVector2d operator -(RCVector2d v1, RCVector2d v2)
        {
            var result = new RCVector2d();

            result.x = v1.x - v2.x;
            result.y = v1.y - v2.y;

            return result;
        }

        /// <summary>
        /// Only the scalar-on-the-left form is defined, so 2 * v compiles but v * 2 does not; 2 *
        /// (1, -3) gives (2, -6).
        /// </summary>
        public static RCVector2d operator *(double s, RCVector2d v2)
        {
            var result = new RCVector2d();

            result.x = v2.x * s;
            result.y = v2.y * s;

            return result;
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }
}
