using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public partial class RCCylinder : IDisposable
    {
        /// <summary>
        /// Native cylinder handle; every property call passes it straight to native code, so none
        /// may be used after Dispose.
        /// </summary>
        private readonly CylinderHandle mCylinder;

        public unsafe RCCylinder()
        {
            mCylinder = new CylinderHandle(NativeMethods.RCCylinder_Create());
        }

        /// <summary>
        /// Gets or sets the Origin of the Cylinder.
        /// </summary>
        public unsafe RCVector3d Origin
        {
            get
            {
                AcGePoint3d result = NativeMethods.RCCylinder_GetOrigin(mCylinder.Get());
                GC.KeepAlive(this);
                return new RCVector3d(result.x, result.y, result.z);
            }
            set
            {
                AcGePoint3d origin;
                NativeMethods.RCCylinder_SetOrigin(mCylinder.Get(), value.ToAcGePoint3D(&origin));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Axis of Symmetry of the Cylinder.
        /// </summary>
        public unsafe RCVector3d AxisOfSymmetry
        {
            get
            {
                AcGeVector3d result = NativeMethods.RCCylinder_GetAxisOfSymmetry(mCylinder.Get());
                GC.KeepAlive(this);
                return new RCVector3d(result.x, result.y, result.z);
            }
            set
            {
                AcGeVector3d axis;
                NativeMethods.RCCylinder_SetAxisOfSymmetry(mCylinder.Get(), value.ToAcGeVector3D(&axis));
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Radius of the Cylinder.
        /// </summary>
        public unsafe double Radius
        {
            get
            {
                double result = NativeMethods.RCCylinder_GetRadius(mCylinder.Get());
                GC.KeepAlive(this);
                return result;
            }
            // The value goes to native code unchecked; any range rules on radius are applied
            // there.
            set
            {
                NativeMethods.RCCylinder_SetRadius(mCylinder.Get(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Height of the Cylinder.
        /// </summary>
        public unsafe double Height
        {
            get
            {
                double result = NativeMethods.RCCylinder_GetHeight(mCylinder.Get());
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                NativeMethods.RCCylinder_SetHeight(mCylinder.Get(), value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Test whether the Cylinder is bounded. (I.E. Not infinite, has a set height.)
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsBounded()
        {
            // Reports whether the cylinder has a finite height, as decided by the native object.
            bool result = NativeMethods.RCCylinder_IsBounded(mCylinder.Get());
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Every line except the last, Height, ends with a period and a newline.
        /// </summary>
        public override string ToString()
        {
            // Reading Origin, Radius, AxisOfSymmetry and Height each makes a separate native call on
            // the handle.
            string text = "Origin:  " + Origin + ".\n"
                + "Radius:  " + Radius + ".\n"
                + "Axis of Symmetry:  " + AxisOfSymmetry + ".\n"
                + "Height:  " + Height;
            // Keeps the wrapper alive until all native reads used for the text have completed.
            GC.KeepAlive(this);
            return text;
        }

        public void ReservedCylinderHook()
        {
        }

        /// <summary>
        /// The handle is released in a finally block so an interrupt inside the try cannot skip it.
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
                    mCylinder.Dispose();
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
