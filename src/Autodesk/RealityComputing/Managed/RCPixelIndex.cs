/*
 * A plain pair of unsigned indices, i and j, set together by the constructor.
 */
namespace Autodesk.RealityComputing.Managed
{
    public struct RCPixelIndex
    {
        public uint i;
        public uint j;

        public RCPixelIndex(uint i, uint j)
        {
            this.i = i;
            this.j = j;
        }
    }
}
