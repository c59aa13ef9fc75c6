/*
 * Exposes read-only queries on a native scan: the point count, the group id, the intensity range,
 * which attributes are present and the scan type. It also reports the structured-scan width and
 * height and the azimuth and elevation start and end values. The scan does not create its native
 * object; it receives a handle from internal code and releases it in Dispose. Every query first
 * checks the native object pointer inside the handle and throws NullReferenceException if it is
 * null. Otherwise it forwards to one native function and keeps the wrapper alive until that call
 * returns.
 */
using System;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Data;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public class RCScan : IDisposable
    {
        private readonly ScanHandle mScan;
        /// <summary>
        /// Dispose does not touch the project; the scan only holds a reference to it.
        /// </summary>
        private RCProject mProjectRef;

        /// <summary>
        /// Stores the given handle as it is, so its lifetime ends with this scan's Dispose.
        /// </summary>
        internal RCScan(ScanHandle scan)
        {
            mScan = scan;
        }

        /// <summary>
        /// Set a reference back to the Project that contains this scan.
        /// </summary>
        /// <param name="project">The project to reference</param>
        public void SetProjectRef(RCProject project)
        {
            mProjectRef = project;
        }

        public unsafe UInt64 GetNumberOfPoints()
        {
            // Throws before any native call when the handle carries no native object, so the
            // native function is never handed an empty scan. The same guard opens every query
            // below.
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            UInt64 result = NativeMethods.RCScan_GetNumberOfPoints(mScan.Get());
            // The result goes into a local first so that KeepAlive runs after the native call and
            // before the return, which keeps the wrapper reachable while its handle is in use.
            GC.KeepAlive(this);
            return result;
        }

        public unsafe int GetGroupId()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            int result = NativeMethods.RCScan_GetGroupId(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The minimum and maximum come from separate native calls. Nothing here checks that the
        /// minimum is at most the maximum.
        /// </summary>
        public unsafe float GetIntensityMaxValue()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            float result = NativeMethods.RCScan_GetIntensityMaxValue(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe float GetIntensityMinValue()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            float result = NativeMethods.RCScan_GetIntensityMinValue(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsStructured()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_IsStructured(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }
        
        /// <summary>
        /// Declared without new, so it hides Object.GetType. A call through an RCScan reference
        /// returns the scan type, while a call through an object reference still returns a
        /// System.Type.
        /// </summary>
        public unsafe RCScanType GetType()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            // The cast keeps the underlying value, so if the two enum types differ, their
            // numbering must match.
            Data.RCScanType result = NativeMethods.RCScan_GetType(mScan.Get());
            GC.KeepAlive(this);
            return (RCScanType)result;
        }

        /// <summary>
        /// This and the next four Has methods each report whether the scan carries that attribute,
        /// using one native call behind the same guard.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasNormals()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_HasNormals(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasColors()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_HasColors(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasIntensities()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_HasIntensities(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasSegmentInfo()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_HasSegmentInfo(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasTimeStamp()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            bool result = NativeMethods.RCScan_HasTimeStamp(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Width and height come straight from the native scan as unsigned 64-bit values.
        /// IsStructured is not checked first, so what they return for other scans is decided on the
        /// native side.
        /// </summary>
        public unsafe UInt64 GetStructuredScanWidth()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            UInt64 result = NativeMethods.RCScan_GetStructuredScanWidth(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe UInt64 GetStructuredScanHeight()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            UInt64 result = NativeMethods.RCScan_GetStructuredScanHeight(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// The four start and end angles each come from a separate native call. No ordering check
        /// and no unit conversion happen here.
        /// </summary>
        public unsafe double GetStructuredScanAzimuthStart()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            double result = NativeMethods.RCScan_GetStructuredScanAzimuthStart(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetStructuredScanAzimuthEnd()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            double result = NativeMethods.RCScan_GetStructuredScanAzimuthEnd(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetStructuredScanElevationStart()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            double result = NativeMethods.RCScan_GetStructuredScanElevationStart(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double GetStructuredScanElevationEnd()
        {
            if (mScan.Get()->mNativeObject == null)
            {
                throw new NullReferenceException("ReCap Structured Scan object is null.");
            }
            double result = NativeMethods.RCScan_GetStructuredScanElevationEnd(mScan.Get());
            GC.KeepAlive(this);
            return result;
        }

        public void ReservedScanHook()
        {
        }

        /// <summary>
        /// Only the disposing path releases the handle; with false, nothing happens.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    mScan.Dispose();
                }
            }
        }

        /// <summary>
        /// No flag records an earlier call, so disposing twice calls the handle's Dispose twice.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
