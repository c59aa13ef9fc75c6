/*
 * Wraps a native structured scan that arrives already created through an internal constructor, so
 * only code in the same assembly can create one. Its methods load, unload, process and save the
 * scan, and report its load state and segment count. Each one checks the native pointer first,
 * forwards to the native routine, and keeps the wrapper alive across the call. The wrapper tracks
 * no state between calls, so it enforces no order among Load, Process and Save. Dispose releases
 * the holder.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;
using System.Diagnostics;

namespace Autodesk.RealityComputing.Managed
{
    public class RCStructuredScan : IDisposable
    {
        private readonly NativeStructuredScan mStructuredScan;

        /// <summary>
        /// Takes over the given holder without copying or checking it; this wrapper's Dispose later
        /// releases it.
        /// </summary>
        internal RCStructuredScan(NativeStructuredScan structuredScan)
        {
            mStructuredScan = structuredScan;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Load()
        {
            // A holder whose native object is null throws NullReferenceException before any native
            // call; every other method repeats this check.
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            var result = Module1.RCStructuredScan_Load(mStructuredScan.op_MemberSelection());
            // Keeps the wrapper reachable until the native load has returned.
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void Unload()
        {
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            Module1.RCStructuredScan_Unload(mStructuredScan.op_MemberSelection());
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsLoaded()
        {
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            var result = Module1.RCStructuredScan_IsLoaded(mStructuredScan.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Process()
        {
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            // Returns the native routine's success flag unchanged; nothing on the managed side
            // records whether processing happened.
            var result = Module1.RCStructuredScan_Process(mStructuredScan.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe RCCode Save()
        {
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            // The native status is cast to the managed RCCode by numeric value, so the two enums
            // must keep matching numbers.
            var result = (RCCode)Module1.RCStructuredScan_Save(mStructuredScan.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe uint GetSegmentCount()
        {
            if (mStructuredScan.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Structured Scan object is null.");

            // The native segment count is cast to uint before it is returned.
            var result = (uint)Module1.RCStructuredScan_GetSegmentCount(mStructuredScan.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public void ReservedStructuredScan()
        {
        }

        /*
         *		CLEANUP METHODS
         */
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path, with disposing true, releases the holder.
            if (disposing)
            {
                mStructuredScan.Dispose();
            }
        }

        public void Dispose()
        {
            // Releases the holder, then suppresses finalization for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
