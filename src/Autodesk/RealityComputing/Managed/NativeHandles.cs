/*
 * These classes own native pointers. Each wrapper keeps one pointer and hands it out through Get.
 * On Dispose it releases the pointer through the native release call and then clears it, so a
 * second Dispose does nothing and a later Get returns null. The typed subclasses of NativeHandle
 * add no state; three of them also reinterpret the cell's mNativeObject as the matching data
 * struct. OwnedProjectHandle follows the same pattern for a project pointer, released with
 * ProjectNativeMethods.Release.
 */
using System;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// Holds one native handle cell; Get returns the cell and Dispose frees it once.
    /// </summary>
    internal unsafe class NativeHandle : IDisposable
    {
        private RCHandle* mCell;

        /// <summary>
        /// Takes ownership of the cell, because Dispose releases it; the same cell must not be
        /// given to two wrappers or released anywhere else.
        /// </summary>
        internal NativeHandle(RCHandle* cell)
        {
            mCell = cell;
        }

        internal RCHandle* Get()
        {
            return mCell;
        }

        public void Dispose()
        {
            if (mCell != null)
                NativeMethods.RCHandle_Release(mCell);
            mCell = null;
        }
    }

    internal unsafe class ScanHandle : NativeHandle
    {
        internal ScanHandle(RCHandle* cell) : base(cell) { }
    }

    internal unsafe class FilterHandle : NativeHandle
    {
        internal FilterHandle(RCHandle* cell) : base(cell) { }
    }

    internal unsafe class CylinderHandle : NativeHandle
    {
        internal CylinderHandle(RCHandle* cell) : base(cell) { }
    }

    internal unsafe class BoundBlockHandle : NativeHandle
    {
        internal BoundBlockHandle(RCHandle* cell) : base(cell) { }
    }

    internal unsafe class ProjectionHandle : NativeHandle
    {
        internal ProjectionHandle(RCHandle* cell) : base(cell) { }
    }

    internal unsafe class NativePointBuffer : NativeHandle
    {
        internal NativePointBuffer(RCHandle* cell) : base(cell) { }

        internal Data.RCPointBuffer* op_MemberSelection()
        {
            // Reads the cell's mNativeObject on each call and casts it to the point buffer struct,
            // so the result is only as valid as the cell held here.
            return (Data.RCPointBuffer*)Get()->mNativeObject;
        }
    }

    internal unsafe class NativeSphericalModel : NativeHandle
    {
        internal NativeSphericalModel(RCHandle* cell) : base(cell) { }

        internal Data.RCSphericalModel* op_MemberSelection()
        {
            // Same cast as the point buffer, but to the spherical model struct.
            return (Data.RCSphericalModel*)Get()->mNativeObject;
        }
    }

    internal unsafe class NativeStructuredScan : NativeHandle
    {
        internal NativeStructuredScan(RCHandle* cell) : base(cell) { }

        internal Data.RCStructuredScan* op_MemberSelection()
        {
            return (Data.RCStructuredScan*)Get()->mNativeObject;
        }
    }

    /// <summary>
    /// Owns an opened native project and releases it on Dispose.
    /// </summary>
    internal unsafe class OwnedProjectHandle : IDisposable
    {
        private Data.RCProject* mProject;

        /// <summary>
        /// Takes ownership of the project pointer, which Dispose hands to
        /// ProjectNativeMethods.Release once.
        /// </summary>
        internal OwnedProjectHandle(Data.RCProject* project)
        {
            mProject = project;
        }

        internal Data.RCProject* Get()
        {
            return mProject;
        }

        public void Dispose()
        {
            if (mProject != null)
                ProjectNativeMethods.Release(mProject);
            mProject = null;
        }
    }
}
