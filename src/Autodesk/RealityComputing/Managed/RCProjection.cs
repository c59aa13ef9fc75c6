/*
 * Wraps a native projection object that is created in the constructor. Callers set it up as
 * orthographic from six view bounds, or as perspective from an angle, an aspect ratio and near and
 * far distances.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public class RCProjection : IDisposable
    {
        private readonly ProjectionHandle mProjection;

        public unsafe RCProjection()
        {
            mProjection = new ProjectionHandle(NativeMethods.RCProjection_Create());
        }

        /// <summary>
        /// The values go to the native call unchanged and nothing here checks them, so equal left
        /// and right, or equal near and far, reach the native side as given.
        /// </summary>
        public unsafe void SetOrthographic(Double left, Double right, Double bottom, Double top, Double nearval, Double farval)
        {
            NativeMethods.RCProjection_SetOrthographic(mProjection.Get(), left, right, bottom, top, nearval, farval);
            // Keeps the wrapper reachable until the native call that uses its handle has returned.
            GC.KeepAlive(this);
        }
    
        public unsafe void SetPerspective(Double angle, Double ratio, Double fNear, Double fFar)
        {
            NativeMethods.RCProjection_SetPerspective(mProjection.Get(), angle, ratio, fNear, fFar);
            GC.KeepAlive(this);
        }

        public void ReservedProjectionHook()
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
                    mProjection.Dispose();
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
