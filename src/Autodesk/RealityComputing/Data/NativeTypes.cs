using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Autodesk.RealityComputing.Data
{
    /// <summary>
    /// Opaque native project.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCProject
    {
    }

    /// <summary>
    /// Opaque native point buffer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCPointBuffer
    {
    }

    /// <summary>
    /// Opaque native spherical model.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCSphericalModel
    {
    }

    /// <summary>
    /// Opaque native structured scan.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCStructuredScan
    {
    }

    /// <summary>
    /// Native scan type; its values are those of the managed RCScanType.
    /// </summary>
    public enum RCScanType
    {
    }

    /// <summary>
    /// Native coordinate type; its values are those of the managed RCCoordinateType.
    /// </summary>
    public enum RCCoordinateType
    {
    }

    /// <summary>
    /// Native attribute bits; its values are those of the managed RCAttributeType.
    /// </summary>
    public enum RCAttributeType
    {
    }
}
