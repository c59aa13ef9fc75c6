/*
 * Declares the managed entry points into the native RCNative library, plus two helpers that turn
 * native string objects into managed strings. Each extern method passes a raw pointer to a native
 * object, along with any scalar arguments, to the C export of the same name using the cdecl
 * convention. Callers must therefore run in an unsafe context and hold a valid pointer for the
 * whole call. The exports cover string access, setters for geometry and color values, point buffer
 * size and attributes, spherical model queries, and the load, process, save and unload steps of a
 * structured scan. The two conversion helpers sit on top of the string exports and are the only
 * members here with managed bodies.
 */
#pragma warning disable 669, 436, 1591

/// <summary>
/// The class is internal and static, so the bindings can only be reached from inside this assembly
/// and are never instantiated; callers use them as Module1 members.
/// </summary>
internal static class Module1
{
    /// <summary>
    /// Returns a pointer to a null-terminated UTF-16 buffer for the given native string, which
    /// convertFromRecapUnicode wraps. Every import here uses SuppressUnmanagedCodeSecurity, which
    /// skips the runtime's per-call security stack walk on frameworks that perform one.
    /// SetLastError makes the runtime store the native last-error value after each call so
    /// Marshal.GetLastWin32Error can read it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="GetUnicodeChars", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe char* GetUnicodeChars(
        Autodesk.RealityComputing.Foundation.RCString* p0
    );

    /// <summary>
    /// Same as GetUnicodeChars, but the buffer holds single-byte characters. It is typed sbyte*
    /// because that is the pointer type accepted by the string constructor in convertFromRecapANSI.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="GetAnsiChars", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe sbyte* GetAnsiChars(
        Autodesk.RealityComputing.Foundation.RCString* p0
    );

    /// <summary>
    /// The plane is passed by pointer, so the native side acts on the same instance the caller
    /// holds rather than on a copy.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="AcGePlane_DisposeNative", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void AcGePlane_DisposeNative(AcGePlane* p0);

    /// <summary>
    /// The Set imports return nothing and take their target by pointer, so any change reaches the
    /// caller only through the struct at that address. That memory must have the layout the native
    /// side expects.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="AcGePoint3d_Set", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void AcGePoint3d_Set(AcGePoint3d* p0, double x, double y, double z);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="AcGeVector3d_Set", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void AcGeVector3d_Set(AcGeVector3d* p0, double x, double y, double z);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="AcGeVector2d_Set", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void AcGeVector2d_Set(AcGeVector2d* p0, double x, double y);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCVector2d_Set", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCVector2d_Set(Autodesk.RealityComputing.Foundation.RCVector2d* p0, double x, double y);

    /// <summary>
    /// The four color channels are passed as separate bytes in r, g, b, a order, so each one is
    /// limited to 0 through 255.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCColor_Set", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCColor_Set(Autodesk.RealityComputing.Foundation.RCColor* p0, byte r, byte g, byte b, byte a);

    /// <summary>
    /// The size comes back as a 32-bit unsigned value, the same type RCPointBuffer_Resize accepts,
    /// so a size read here can be passed back to Resize unchanged.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_GetSize", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe uint RCPointBuffer_GetSize(Autodesk.RealityComputing.Data.RCPointBuffer* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_Resize", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCPointBuffer_Resize(Autodesk.RealityComputing.Data.RCPointBuffer* p0, uint size);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_Clear", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCPointBuffer_Clear(Autodesk.RealityComputing.Data.RCPointBuffer* p0);

    /// <summary>
    /// The enum crosses the boundary as its underlying integer, so its managed values must line up
    /// with the native enumeration. The same holds for RCAttributeType and RCCode further down.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_GetCoordinateType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe Autodesk.RealityComputing.Data.RCCoordinateType RCPointBuffer_GetCoordinateType(Autodesk.RealityComputing.Data.RCPointBuffer* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_SetCoordinateType", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCPointBuffer_SetCoordinateType(Autodesk.RealityComputing.Data.RCPointBuffer* p0, Autodesk.RealityComputing.Data.RCCoordinateType type);

    /// <summary>
    /// U1 return marshaling reads a one-byte bool, as a C++ bool is laid out, instead of the
    /// four-byte Win32 BOOL the runtime assumes by default. Without it, leftover upper bytes in the
    /// return value could turn a false into true. Every bool-returning import here carries the same
    /// attribute.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_AddAttribute", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCPointBuffer_AddAttribute(Autodesk.RealityComputing.Data.RCPointBuffer* p0, Autodesk.RealityComputing.Data.RCAttributeType attribute);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_RemoveAttribute", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCPointBuffer_RemoveAttribute(Autodesk.RealityComputing.Data.RCPointBuffer* p0, Autodesk.RealityComputing.Data.RCAttributeType attribute);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_HasAttribute", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCPointBuffer_HasAttribute(Autodesk.RealityComputing.Data.RCPointBuffer* p0, Autodesk.RealityComputing.Data.RCAttributeType attribute);

    /// <summary>
    /// The point index is 64-bit while the column index is 32-bit. These widths must match the
    /// native signature or the arguments land in the wrong places. SetRowIndexAt below uses the
    /// same pair of widths.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_SetColumnIndexAt", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCPointBuffer_SetColumnIndexAt(Autodesk.RealityComputing.Data.RCPointBuffer* p0, ulong index, uint columnIndex);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCPointBuffer_SetRowIndexAt", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCPointBuffer_SetRowIndexAt(Autodesk.RealityComputing.Data.RCPointBuffer* p0, ulong index, uint rowIndex);

    /// <summary>
    /// Column and row counts are returned as 64-bit unsigned values, wider than the uint used for
    /// point buffer sizes.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCSphericalModel_GetColumnCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe ulong RCSphericalModel_GetColumnCount(Autodesk.RealityComputing.Data.RCSphericalModel* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCSphericalModel_GetRowCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe ulong RCSphericalModel_GetRowCount(Autodesk.RealityComputing.Data.RCSphericalModel* p0);

    /// <summary>
    /// The only input besides the model is a 32-bit bit count, and the double result is passed
    /// through exactly as the native code computes it.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCSphericalModel_ComputeTargetPrecision", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe double RCSphericalModel_ComputeTargetPrecision(Autodesk.RealityComputing.Data.RCSphericalModel* p0, uint bits);

    /// <summary>
    /// Load, IsLoaded and Process report their outcome as a one-byte bool, while Save returns an
    /// RCCode. Callers therefore have to check these two kinds of result differently.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_Load", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCStructuredScan_Load(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_Unload", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe void RCStructuredScan_Unload(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_IsLoaded", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCStructuredScan_IsLoaded(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_Process", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static extern unsafe bool RCStructuredScan_Process(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    /// <summary>
    /// Unlike the bool-returning scan calls, this returns an RCCode enum value, which is passed
    /// back as its underlying integer.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_Save", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode RCStructuredScan_Save(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    /// <summary>
    /// The segment count is a 64-bit unsigned value, matching the widths used for the spherical
    /// model counts.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("RCNative", EntryPoint="RCStructuredScan_GetSegmentCount", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe ulong RCStructuredScan_GetSegmentCount(Autodesk.RealityComputing.Data.RCStructuredScan* p0);

    /// <summary>
    /// Wraps GetAnsiChars: the native call returns a pointer to narrow characters, and the
    /// String(sbyte*) constructor copies the bytes up to the first zero byte into a new managed
    /// string, decoding them with the runtime's default encoding.
    /// </summary>
    internal static unsafe string convertFromRecapANSI(Autodesk.RealityComputing.Foundation.RCString* str)
    {
        // If the native call returns a null pointer, the constructor returns an empty string
        // instead of throwing.
        return new string(GetAnsiChars(str));
    }

    /// <summary>
    /// Wraps GetUnicodeChars; the String(char*) constructor copies UTF-16 characters up to the
    /// first null character, so the native side never has to supply a length.
    /// </summary>
    internal static unsafe string convertFromRecapUnicode(Autodesk.RealityComputing.Foundation.RCString* str)
    {
        // The result is a managed copy, so it stays valid regardless of what later happens to the
        // native buffer; a null pointer gives an empty string.
        return new string(GetUnicodeChars(str));
    }
}
