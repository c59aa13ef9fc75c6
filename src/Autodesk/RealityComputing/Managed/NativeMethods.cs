/*
 * Declares the flat C entry points of the RCNative library that the managed wrappers call. Every
 * getter and setter takes a handle cell as its first argument, and each cell returned by a _Create
 * function is freed with RCHandle_Release. All use the Cdecl convention and set SetLastError, so
 * the native error code can be read with Marshal.GetLastWin32Error right after the call.
 * SuppressUnmanagedCodeSecurity skips the per-call security stack walk where code access security
 * applies. The library is resolved by name on the first call into it.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Externs of the native SDK that the wrappers call on a handle cell, and the calls that create and release the cells.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Frees a cell; NativeHandle.Dispose calls this at most once per cell and never with null.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCHandle_Release", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCHandle_Release(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Point count as a 64-bit unsigned value; a scan declared with points=1000 reads 1000 even
        /// though 10 of its points are marked deleted.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetNumberOfPoints", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe UInt64 RCScan_GetNumberOfPoints(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Group id as an int, so group=2 reads back as 2.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetGroupId", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe int RCScan_GetGroupId(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// The intensity bounds come back as single-precision floats; for intensity=0.5,2 the
        /// minimum reads 0.5 and the maximum reads 2.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetIntensityMaxValue", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe float RCScan_GetIntensityMaxValue(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_GetIntensityMinValue", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe float RCScan_GetIntensityMinValue(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// MarshalAs U1 reads the return as one byte, matching a one-byte native bool. The default
        /// bool marshalling would read four bytes, and stray upper bits could turn false into true.
        /// The same rule holds for every bool below.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_IsStructured", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_IsStructured(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Returns the RCScanType enum directly; type=1 reads as Mobile, and a scan with no type
        /// reads as Stationary.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetType", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Data.RCScanType RCScan_GetType(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_HasNormals", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_HasNormals(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_HasColors", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_HasColors(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_HasIntensities", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_HasIntensities(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_HasSegmentInfo", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_HasSegmentInfo(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_HasTimeStamp", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCScan_HasTimeStamp(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Grid size of a structured scan as 64-bit unsigned counts, 10 by 20 for width=10
        /// height=20.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanWidth", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe UInt64 RCScan_GetStructuredScanWidth(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanHeight", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe UInt64 RCScan_GetStructuredScanHeight(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Angular extent of a structured scan as doubles; azimuth=0,6.25 reads back as start 0 and
        /// end 6.25.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanAzimuthStart", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCScan_GetStructuredScanAzimuthStart(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanAzimuthEnd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCScan_GetStructuredScanAzimuthEnd(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanElevationStart", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCScan_GetStructuredScanElevationStart(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCScan_GetStructuredScanElevationEnd", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCScan_GetStructuredScanElevationEnd(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        /// <summary>
        /// Creates an empty point buffer; the caller owns the returned cell until RCHandle_Release.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCPointBuffer_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCPointBuffer_Create();

        /// <summary>
        /// The two AngularParameters structs are copied by value into the call, so later changes to
        /// them do not reach the model. An azimuth of 0 to 6 in steps of 0.5 gives 12 columns, and
        /// an elevation of -1 to 1 in steps of 0.3 gives 7 rows.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCSphericalModel_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCSphericalModel_Create(RCSphericalModel.AngularParameters azimuth, RCSphericalModel.AngularParameters elevation);

        /// <summary>
        /// A new cylinder reads as unbounded with axis (0, 0, 1) until its properties are set.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCCylinder_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCCylinder_Create();

        [DllImport("RCNative", EntryPoint = "RCCylinder_GetRadius", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCCylinder_GetRadius(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCCylinder_SetRadius", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCCylinder_SetRadius(Autodesk.RealityComputing.Foundation.RCHandle* handle, double radius);

        [DllImport("RCNative", EntryPoint = "RCCylinder_GetHeight", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe double RCCylinder_GetHeight(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCCylinder_SetHeight", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCCylinder_SetHeight(Autodesk.RealityComputing.Foundation.RCHandle* handle, double height);

        /// <summary>
        /// The origin comes back by value, but the setter below takes a pointer. Callers must pass
        /// the address of a local or pinned AcGePoint3d.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCCylinder_GetOrigin", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe AcGePoint3d RCCylinder_GetOrigin(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCCylinder_SetOrigin", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCCylinder_SetOrigin(Autodesk.RealityComputing.Foundation.RCHandle* handle, AcGePoint3d* origin);

        /// <summary>
        /// The axis is read by value and written through a pointer, in the same pattern as the
        /// origin.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCCylinder_GetAxisOfSymmetry", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe AcGeVector3d RCCylinder_GetAxisOfSymmetry(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCCylinder_SetAxisOfSymmetry", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCCylinder_SetAxisOfSymmetry(Autodesk.RealityComputing.Foundation.RCHandle* handle, AcGeVector3d* axis);

        /// <summary>
        /// False on a new cylinder; it reads true once origin, axis, radius and height have all
        /// been set.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCCylinder_IsBounded", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool RCCylinder_IsBounded(Autodesk.RealityComputing.Foundation.RCHandle* handle);

        [DllImport("RCNative", EntryPoint = "RCProjection_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCProjection_Create();

        /// <summary>
        /// Sets an orthographic view volume from its six planes, in the order left, right, bottom,
        /// top, near and far.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProjection_SetOrthographic", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCProjection_SetOrthographic(Autodesk.RealityComputing.Foundation.RCHandle* handle, double left, double right, double bottom, double top, double nearval, double farval);

        /// <summary>
        /// Sets a perspective projection from angle, ratio, near and far, for example 60, 1.5, 0.1
        /// and 100.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProjection_SetPerspective", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void RCProjection_SetPerspective(Autodesk.RealityComputing.Foundation.RCHandle* handle, double angle, double ratio, double fNear, double fFar);

        /// <summary>
        /// One create call serves every filter kind, chosen by the FilterType argument. The
        /// inverse, multiple and multi-plane filters each report the same FilterType back.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCSpatialFilter_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCSpatialFilter_Create(FilterType type);

        /// <summary>
        /// Creates a bound block cell, released like the others with RCHandle_Release.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCBoundBlock3d_Create", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* RCBoundBlock3d_Create();
    }
}
