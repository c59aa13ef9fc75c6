/*
 * Wraps a native bound block object that is created in the constructor and released through
 * Dispose. The class has no geometry members of its own, so its only work is owning the lifetime
 * of the native handle.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed {
    public class RCBoundBlock3d : IDisposable
    {
        private readonly BoundBlockHandle mBlock;

        public unsafe RCBoundBlock3d()
        {
            mBlock = new BoundBlockHandle(NativeMethods.RCBoundBlock3d_Create());
        }

        public void ReservedBoundBlockHook()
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
                    mBlock.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            // Keeps this wrapper reachable until Dispose has finished with the handle.
            GC.KeepAlive(this);
        }
    }
}
