namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// How to combine multiple filters.
    /// </summary>
    public enum FilterSetOperation
    {
        /// <summary>
        /// An intersection of the described filters.
        /// </summary>
        Intersection,

        /// <summary>
        /// A union of the described filters.
        /// </summary>
        Union

    }
}
