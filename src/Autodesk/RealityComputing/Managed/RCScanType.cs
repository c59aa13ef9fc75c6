namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// What kind of scan operation is being performed.
    /// </summary>
    public enum RCScanType
    {
        /// <summary>
        /// Stationary or tripod scanner.
        /// </summary>
        Stationary,
        
        /// <summary>
        /// Mobile capture.
        /// </summary>
        Mobile,
        
    }
}
