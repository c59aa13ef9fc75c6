using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

/// <summary>
/// Native 3D point.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct AcGePoint3d
{
    public double x, y, z;
}

/// <summary>
/// Native 3D vector.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct AcGeVector3d
{
    public double x, y, z;
}

/// <summary>
/// Native 2D vector.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
[NativeCppClass]
public struct AcGeVector2d
{
    public double x, y;
}
