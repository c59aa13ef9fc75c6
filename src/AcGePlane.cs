/*
 * Declares a 24-byte sequential value type for native plane data; DisposeNative passes its pointer
 * to a native cleanup routine.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
public struct AcGePlane
{
    private long _data;

    [SpecialName]
    public static unsafe void DisposeNative(AcGePlane* A_0)
    {
        Module1.AcGePlane_DisposeNative(A_0);
    }
}
