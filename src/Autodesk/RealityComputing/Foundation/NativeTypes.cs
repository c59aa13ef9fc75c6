using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Autodesk.RealityComputing.Foundation
{
    /// <summary>
    /// Opaque native string; its characters are read through Module1.GetAnsiChars and
    /// GetUnicodeChars.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCString
    {
    }

    /// <summary>
    /// Native return code; its values are those of the managed RCCode.
    /// </summary>
    public enum RCCode
    {
    }

    /// <summary>
    /// Native unit type; its values are those of the managed RCUnitType.
    /// </summary>
    public enum RCUnitType
    {
    }

    /// <summary>
    /// Native cell through which a native object reaches managed code; mNativeObject is null when
    /// the object is absent.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public unsafe struct RCHandle
    {
        public void* mNativeObject;
    }

    /// <summary>
    /// Native 2D vector of the SDK's own.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCVector2d
    {
        public double x, y;
    }

    /// <summary>
    /// Native colour, one byte a channel.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [NativeCppClass]
    public struct RCColor
    {
        public byte r, g, b, a;
    }
}
