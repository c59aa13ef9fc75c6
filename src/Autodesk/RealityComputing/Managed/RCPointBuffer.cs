/*
 * Wraps a native point buffer for managed callers. The constructor creates the native object and
 * hands it to a NativePointBuffer holder. Each public method then checks the held native pointer,
 * forwards to the matching native routine through op_MemberSelection, and returns that routine's
 * result. Managed enum values are cast to the native enum types of the same name on the way in,
 * and back on the way out. Dispose releases the holder.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
    public class RCPointBuffer : IDisposable
    {
        private readonly NativePointBuffer mPointBuffer;

        public unsafe RCPointBuffer()
        {
            // The raw pointer from RCPointBuffer_Create goes straight into the holder, which
            // Dispose later releases; the field is readonly, so the holder is never replaced after
            // construction.
            mPointBuffer = new NativePointBuffer(NativeMethods.RCPointBuffer_Create());
        }

        public unsafe uint GetSize()
        {
            // Every method repeats this check first. A holder whose native object is null throws
            // NullReferenceException rather than passing a null pointer on to the native routine.
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            var result = Module1.RCPointBuffer_GetSize(mPointBuffer.op_MemberSelection());
            // Keeps this wrapper reachable until the native call has returned, so the garbage
            // collector cannot treat it as dead partway through the call; every forwarding method
            // ends the same way.
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void Resize(uint size)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            Module1.RCPointBuffer_Resize(mPointBuffer.op_MemberSelection(), size);
            GC.KeepAlive(this);
        }

        public unsafe void Clear()
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            Module1.RCPointBuffer_Clear(mPointBuffer.op_MemberSelection());
            GC.KeepAlive(this);
        }

        public unsafe RCCoordinateType GetCoordinateType()
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            // The cast maps by numeric value, so the managed and native RCCoordinateType enums
            // must keep matching numbers for each member.
            var result = (RCCoordinateType)Module1.RCPointBuffer_GetCoordinateType(mPointBuffer.op_MemberSelection());
            GC.KeepAlive(this);
            return result;
        }

        public unsafe void SetCoordinateType(RCCoordinateType type)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            // The same numeric mapping applies in the other direction: the managed value is passed
            // on as the native enum with the same number.
            Module1.RCPointBuffer_SetCoordinateType(mPointBuffer.op_MemberSelection(), (Autodesk.RealityComputing.Data.RCCoordinateType)type);
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool AddAttribute(RCAttributeType attribute)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            // The native routine's bool is returned unchanged; the attribute value is mapped to
            // the native enum by its number.
            var result = Module1.RCPointBuffer_AddAttribute(mPointBuffer.op_MemberSelection(), (Autodesk.RealityComputing.Data.RCAttributeType)attribute);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool RemoveAttribute(RCAttributeType attribute)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            var result = Module1.RCPointBuffer_RemoveAttribute(mPointBuffer.op_MemberSelection(), (Autodesk.RealityComputing.Data.RCAttributeType)attribute);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool HasAttribute(RCAttributeType attribute)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            var result = Module1.RCPointBuffer_HasAttribute(mPointBuffer.op_MemberSelection(), (Autodesk.RealityComputing.Data.RCAttributeType)attribute);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetColumnIndexAt(ulong index, uint columnIndex)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            // index is 64-bit and columnIndex is 32-bit; both are forwarded as given, and the
            // native routine alone decides whether the write succeeds.
            var result = Module1.RCPointBuffer_SetColumnIndexAt(mPointBuffer.op_MemberSelection(), index, columnIndex);
            GC.KeepAlive(this);
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool SetRowIndexAt(ulong index, uint rowIndex)
        {
            if (mPointBuffer.Get()->mNativeObject == null)
                throw new NullReferenceException("ReCap Point Buffer object is null.");

            var result = Module1.RCPointBuffer_SetRowIndexAt(mPointBuffer.op_MemberSelection(), index, rowIndex);
            GC.KeepAlive(this);
            return result;
        }

        public void ReservedPointBuffer()
        {
        }

        /*
         *      CLEANUP METHODS
         */
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only the explicit path, with disposing true, releases the holder; a call with false
            // does nothing.
            if (disposing)
            {
                mPointBuffer.Dispose();
            }
        }


        public void Dispose()
        {
            // Releases the holder first, then tells the runtime that no finalization is needed for
            // this object.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
