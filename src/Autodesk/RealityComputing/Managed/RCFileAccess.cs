namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// How a file is going to be opened and used.
    /// </summary>
    public enum RCFileAccess
    {
        /// <summary>
        /// Only data reading will occur.
        /// </summary>
        ReadOnly,
        
        /// <summary>
        /// Data may be read and written.
        /// </summary>
        ReadWrite,
        
        /// <summary>
        /// Files may be overwritten.
        /// </summary>
        Overwrite

    }
}
