namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Basic types of 3D transforms.
    /// </summary>
    public enum TransformType
    {
        /// <summary>
        /// Rigid.
        /// </summary>
        Rigid,

        /// <summary>
        /// Rigid with uniform scale.
        /// </summary>
        RigidWithUniformScale
    }
}
