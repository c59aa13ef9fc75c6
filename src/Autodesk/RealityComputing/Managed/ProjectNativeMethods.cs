/*
 * Declares the project-level entry points of RCNative. Each one takes the project pointer that
 * Open returns and that OwnedProjectHandle later passes to Release. Queries return counts and
 * settings, edits and file operations return an RCCode, and PermanentlyDeletePoints returns a
 * one-byte bool. The marshalling attributes match those in NativeMethods.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Externs of the native SDK for a project; each entry point is RCProject_ and the method name.
    /// </summary>
    internal static class ProjectNativeMethods
    {
        /// <summary>
        /// The path is marshalled as a null-terminated UTF-8 string. A missing, unreadable or
        /// corrupt file still yields a project: the load then reports rcFileNotExist,
        /// rcFileOpenFailed or rcFileCorrupt through GetProjectLoadCode, so callers check that code
        /// before use.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_Open", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Data.RCProject* Open([MarshalAs(UnmanagedType.LPUTF8Str)] string filePath, RCFileAccess fileAccess, RCProjectUserEdits userEdits);

        [DllImport("RCNative", EntryPoint = "RCProject_Release", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void Release(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// The index is zero based over all scans. An index past the end still yields a scan
        /// wrapper, but its calls throw NullReferenceException.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_GetScan", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* GetScan(Autodesk.RealityComputing.Data.RCProject* project, int index);

        /// <summary>
        /// The index counts structured scans only, so index 1 is already past the end of a project
        /// with one structured scan.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_GetStructuredScan", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCHandle* GetStructuredScan(Autodesk.RealityComputing.Data.RCProject* project, int index);

        [DllImport("RCNative", EntryPoint = "RCProject_GetProjectLoadCode", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode GetProjectLoadCode(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_Save", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode Save(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_GetUnitType", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCUnitType GetUnitType(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// Total over all scans: 1000 plus 500 gives 1500, and 1485 after the 10 plus 5 marked
        /// points are permanently deleted.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_GetNumberOfPoints", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe ulong GetNumberOfPoints(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_GetNumberOfScans", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe int GetNumberOfScans(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_GetNumberOfStructuredScans", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe int GetNumberOfStructuredScans(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_RemoveAllTemporarySpatialFilters", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode RemoveAllTemporarySpatialFilters(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_ClearUserEdits", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void ClearUserEdits(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// Drops the most recent clip, so of roof then wall it removes wall. It returns rcFailed
        /// once no clip is left, or when the project was opened without user edits.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_RemoveLastClip", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode RemoveLastClip(Autodesk.RealityComputing.Data.RCProject* project);

        [DllImport("RCNative", EntryPoint = "RCProject_RemoveAllClips", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode RemoveAllClips(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// A fresh project reports 0, and a value set here reads back unchanged, as with 2048.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_SetSystemMemoryLimitInMB", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe void SetSystemMemoryLimitInMB(Autodesk.RealityComputing.Data.RCProject* project, ulong megaBytes);

        [DllImport("RCNative", EntryPoint = "RCProject_GetSystemMemoryLimitInMB", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe ulong GetSystemMemoryLimitInMB(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// Copies the scan files into a folder named after the project file without its extension,
        /// such as site for site.rcp. It returns rcReadOnly on a read-only project, rcFileNotExist
        /// when a scan file is missing, and rcDuplicateFiles when two scans share a file name.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_CopyScansToProjectFolder", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern unsafe Autodesk.RealityComputing.Foundation.RCCode CopyScansToProjectFolder(Autodesk.RealityComputing.Data.RCProject* project);

        /// <summary>
        /// True only when marked points were removed. It returns false on a second call, on a
        /// read-only project, after ClearUserEdits, and when the project was opened without user
        /// edits.
        /// </summary>
        [DllImport("RCNative", EntryPoint = "RCProject_PermanentlyDeletePoints", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.U1)]
        internal static extern unsafe bool PermanentlyDeletePoints(Autodesk.RealityComputing.Data.RCProject* project);
    }
}
