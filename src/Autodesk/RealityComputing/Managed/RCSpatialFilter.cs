/*
 * Defines an abstract spatial filter whose one member reports its FilterType, plus three
 * disposable subclasses. Each subclass creates a native filter of a fixed type in its constructor
 * and releases it in Dispose. The constant each GetType returns is written separately from the
 * type passed to RCSpatialFilter_Create, so changing one means changing the other.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// GetType is abstract and hides Object.GetType, so calls through an RCSpatialFilter reference
    /// return a FilterType. The base is not IDisposable; only the subclasses are, so code holding a
    /// base reference must cast before disposing.
    /// </summary>
    public abstract class RCSpatialFilter
    {
        /// <summary>
        /// Nested here, so outside code names it RCSpatialFilter.FilterResult.
        /// </summary>
        public enum FilterResult
        {
            Inside,
            Outside,
            Intersection
        }

        public abstract FilterType GetType();
    }

    public class RCInverseFilter : RCSpatialFilter, IDisposable
    {
        private readonly FilterHandle mFilter;

        public unsafe RCInverseFilter()
        {
            mFilter = new FilterHandle(NativeMethods.RCSpatialFilter_Create(FilterType.Inverse));
        }

        /// <summary>
        /// Returns the constant instead of asking the native filter, so it never touches the handle
        /// and still answers after Dispose.
        /// </summary>
        public override FilterType GetType()
        {
            return FilterType.Inverse;
        }

        public void ReservedInverseFilterHook()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    mFilter.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class RCMultiSpatialFilter : RCSpatialFilter, IDisposable
    {
        private readonly FilterHandle mFilter;

        public unsafe RCMultiSpatialFilter()
        {
            // Follows the same pattern as RCInverseFilter and differs only in the FilterType that
            // is passed and returned.
            mFilter = new FilterHandle(NativeMethods.RCSpatialFilter_Create(FilterType.Multiple));
        }

        public override FilterType GetType()
        {
            return FilterType.Multiple;
        }

        public void ReservedMultiSpatialFilterHook()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    mFilter.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    public class RCMultiPlaneSpatialFilter : RCSpatialFilter, IDisposable
    {
        private readonly FilterHandle mFilter;

        public unsafe RCMultiPlaneSpatialFilter()
        {
            mFilter = new FilterHandle(NativeMethods.RCSpatialFilter_Create(FilterType.MultiPlane));
        }

        public override FilterType GetType()
        {
            return FilterType.MultiPlane;
        }

        public void ReservedMultiPlaneFilterHook()
        {
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                }
                finally
                {
                    mFilter.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
