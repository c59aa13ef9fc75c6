#pragma warning disable 669, 436, 1591

internal static class Module1
{
    [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe char* GetUnicodeChars(
        Autodesk.RealityComputing.Foundation.RCString* p0
    );

    [System.Runtime.InteropServices.DllImport("", EntryPoint="", CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl, SetLastError=true)]
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Unmanaged)]
    [System.Security.SuppressUnmanagedCodeSecurityAttribute()]
    internal static extern unsafe sbyte* GetAnsiChars(
        Autodesk.RealityComputing.Foundation.RCString* p0
    );

    internal static unsafe string convertFromRecapANSI(Autodesk.RealityComputing.Foundation.RCString* str)
    {
        // Copies the bytes up to the first zero byte into a new managed string. A null pointer
        // from the SDK yields an empty string rather than an exception.
        return new string(GetAnsiChars(str));
    }

    internal static unsafe string convertFromRecapUnicode(Autodesk.RealityComputing.Foundation.RCString* str)
    {
        // Copies the UTF-16 characters up to the first null character into a new managed string. A
        // null pointer yields an empty string.
        return new string(GetUnicodeChars(str));
    }
}
