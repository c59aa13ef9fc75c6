/*
 * Wraps a native spherical model built from an azimuth range and an elevation range, each given as
 * start, end and step. Each query method checks the held native pointer, calls the matching native
 * routine, and keeps the wrapper alive across the call. Nested value types carry angular ranges,
 * pixel indices and azimuth/elevation pairs. Dispose releases the native holder.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public class RCSphericalModel : IDisposable
    {
        private readonly NativeSphericalModel mSphericalModel;

        public unsafe RCSphericalModel(AngularParameters azimuth, AngularParameters elevation)
        {
            // Both AngularParameters structs are passed by value to the native constructor, and
            // the resulting pointer goes into the holder that Dispose releases.
            mSphericalModel = new NativeSphericalModel(NativeMethods.RCSphericalModel_Create(azimuth, elevation));
        }

        public unsafe uint GetColumnCount()
        {
            // A holder whose native object is null throws here instead of handing a null pointer
            // to native code; the other query methods repeat this check.
            if (mSphericalModel.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Spherical Model object is null.");

            // The native count is cast to uint before it is returned, as the row count is below.
            var result = (uint)Module1.RCSphericalModel_GetColumnCount(mSphericalModel.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe uint GetRowCount()
        {
            if (mSphericalModel.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Spherical Model object is null.");

            var result = (uint)Module1.RCSphericalModel_GetRowCount(mSphericalModel.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe double ComputeTargetPrecision(uint bits)
        {
            if (mSphericalModel.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Spherical Model object is null.");

            // bits is forwarded unchanged, and the native routine computes the precision.
            var result = Module1.RCSphericalModel_ComputeTargetPrecision(mSphericalModel.op_MemberSelection(), bits);
            GC.KeepAlive(this);
            return result;
        }

        public void ReservedSphericalModel()
        {
        }

        /*
         *      PUBLIC DATA
         */
        public struct AngularParameters
        {
            /// <summary>
            /// start, end and step are stored exactly as given; no ordering or sign is enforced
            /// between them.
            /// </summary>
            public double start;
            public double end;
            public double step;

            public AngularParameters(double start, double end, double step)
            {
                this.start = start;
                this.end = end;
                this.step = step;
            }

            public override string ToString()
            {
                // With start 0, end 360 and step 0.5 this prints "Start:  0. End: 360. Step: 0.5",
                // with numbers formatted in the current culture.
                return "Start:  " + start + ". End: " + end + ". Step: " + step;
            }
        }

        public struct PixelIndex
        {
            public uint x;
            public uint y;

            public PixelIndex(uint _x, uint _y)
            {
                x = _x;
                y = _y;
            }
        }

        public struct PolarIndex
        {
            public double azimuth;
            public double elevation;

            /// <summary>
            /// first becomes azimuth and second becomes elevation, so argument order matters.
            /// </summary>
            public PolarIndex(double first, double second)
            {
                azimuth = first;
                elevation = second;
            }

            public override string ToString()
            {
                return "Azimuth:  " + azimuth + ". Elevation: " + elevation;
            }
        }

        /*
         *      CLEANUP METHODS
         */
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path, with disposing true, releases the native holder.
            if (disposing)
            {
                mSphericalModel.Dispose();
            }
        }

        public void Dispose()
        {
            // Releases the holder, suppresses finalization, and keeps this object reachable until
            // both steps are done.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
