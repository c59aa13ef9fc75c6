namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Type of a coordinate system.
    /// </summary>
    public enum RCCoordinateType
    {
        /// <summary>
        /// A cartesian system.
        /// </summary>
        Cartesian,

        /// <summary>
        /// A spherical system.
        /// </summary>
        Spherical
    }
}
