/*
 * A four-byte color stored in r, g, b, a order that can copy itself into a native color object or
 * print itself as a tuple.
 */
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public struct RCColor
    {
        public byte r, g, b, a;

        public RCColor(byte ur, byte ug, byte ub, byte ua)
        {
            r = ur;
            g = ug;
            b = ub;
            a = ua;
        }

        /// <summary>
        /// Fills the caller-supplied native color in place and returns that same pointer, so the
        /// caller keeps ownership of the memory.
        /// </summary>
        public unsafe Foundation.RCColor* ToReCapObject(Foundation.RCColor* c)
        {
            Module1.RCColor_Set(c, r, g, b, a);
            return c;
        }

        public override string ToString()
        {
            return "(" + r + ", " + g + ", " + b + ", " + a + ")";
        }
    }
}
