/*
 * Holds two corner vectors, minPoint and maxPoint; ToString prints them as two labeled lines, min
 * first, separated by a newline.
 */
namespace Autodesk.RealityComputing.Managed
{
    public struct RCBox
    {
        public RCVector3d minPoint;
        public RCVector3d maxPoint;

        public override string ToString()
        {
            return ("Min point:  " + minPoint.ToString() + ".\n") +
                    ("Max point:  " + maxPoint.ToString());
        }
    }
}
