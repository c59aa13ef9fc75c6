namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// The type of filter, used to deserialize filters methodically.
    /// </summary>
    public enum FilterType
    {
        /// <summary>
        /// Not a valid filter type.
        /// </summary>
        Unknown,

        /// <summary>
        /// A planar filter (e.g. plane).
        /// </summary>
        Plane,

        /// <summary>
        /// A multi-planar filter.
        /// </summary>
        MultiPlane,

        /// <summary>
        /// A box filter.
        /// </summary>
        Box,

        /// <summary>
        /// A circle filter (e.g. cylinder or cone).
        /// </summary>
        Circle,

        /// <summary>
        /// A polygon filter (e.g. prism or extrusion).
        /// </summary>
        Polygon,

        /// <summary>
        /// An inverted filter.
        /// </summary>
        Inverse,

        /// <summary>
        /// A planar slab filter.
        /// </summary>
        Planarslab,

        /// <summary>
        /// A set-based filter.
        /// </summary>
        Multiple,

        /// <summary>
        /// A customized filter.
        /// </summary>
        Customized

    }
}
