namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// The level of edits made to a project.
    /// </summary>
    public enum RCProjectUserEdits
    {
        /// <summary>
        /// No edits made.
        /// </summary>
        None,

        /// <summary>
        /// All edits.
        /// </summary>
        All
    }
}
