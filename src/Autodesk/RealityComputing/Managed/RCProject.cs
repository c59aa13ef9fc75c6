using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
   /// <summary>
   /// Managed view of a native project. Every member reads the native pointer into a local, throws
   /// if it is null, calls the native function, then keeps this object alive until the call has
   /// returned.
   /// </summary>
   public class RCProject: IDisposable
   {
      /// <summary>
      /// Opens the project file; a failed load does not throw, GetProjectLoadCode says what went
      /// wrong.
      /// </summary>
      public unsafe RCProject(string filePath, RCFileAccess fileAccess, RCProjectUserEdits userEdits)
      {
         this.mProjectOwned = new OwnedProjectHandle(ProjectNativeMethods.Open(filePath, fileAccess, userEdits));
         this.mProject = this.mProjectOwned.Get();
      }


      /// <summary>
      /// The index-th scan of the project; an index out of range gives a scan whose calls throw.
      /// </summary>
      public unsafe RCScan GetScan(int index)
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("Project object is null.");
         RCScan l_return_value = new RCScan(new ScanHandle(ProjectNativeMethods.GetScan(l_this_ptr, index)));
         l_return_value.SetProjectRef(this);
         GC.KeepAlive(this);
         return l_return_value;
      }


      public unsafe RCStructuredScan GetStructuredScan(int index)
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("Project object is null.");
         RCStructuredScan l_return_value = new RCStructuredScan(new NativeStructuredScan(ProjectNativeMethods.GetStructuredScan(l_this_ptr, index)));
         GC.KeepAlive(this);
         return l_return_value;
      }

      /// <summary>
      /// A null pointer throws instead of returning an error code, so callers get an exception
      /// rather than an RCCode.
      /// </summary>
      public unsafe RCCode GetProjectLoadCode()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.GetProjectLoadCode(l_this_ptr);
         // Without this, the GC could finalize this object while the native call still uses the
         // pointer, since "this" is not referenced after the pointer is copied out.
         GC.KeepAlive(this);
         // The native result is cast through int, so the managed and native enums must keep the
         // same numeric values.
         return (RCCode)(int)(l_return_value);
      }


      public unsafe RCCode Save()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.Save(l_this_ptr);
         GC.KeepAlive(this);
         return (RCCode)(int)(l_return_value);
      }


      public unsafe RCUnitType GetUnitType()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCUnitType l_return_value = ProjectNativeMethods.GetUnitType(l_this_ptr);
         GC.KeepAlive(this);
         return (RCUnitType)(int)(l_return_value);
      }


      /// <summary>
      /// The count is unsigned 64-bit and is returned unchanged, so it never goes negative.
      /// </summary>
      public unsafe ulong GetNumberOfPoints()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ulong l_return_value = ProjectNativeMethods.GetNumberOfPoints(l_this_ptr);
         GC.KeepAlive(this);
         return l_return_value;
      }


      public unsafe int GetNumberOfScans()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         int l_return_value = ProjectNativeMethods.GetNumberOfScans(l_this_ptr);
         GC.KeepAlive(this);
         return l_return_value;
      }


      public unsafe int GetNumberOfStructuredScans()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         int l_return_value = ProjectNativeMethods.GetNumberOfStructuredScans(l_this_ptr);
         GC.KeepAlive(this);
         return l_return_value;
      }


      public unsafe RCCode RemoveAllTemporarySpatialFilters()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.RemoveAllTemporarySpatialFilters(l_this_ptr);
         GC.KeepAlive(this);
         return (RCCode)(int)(l_return_value);
      }


      public unsafe void ClearUserEdits()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ProjectNativeMethods.ClearUserEdits(l_this_ptr);
         GC.KeepAlive(this);
      }


      public unsafe RCCode RemoveLastClip()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.RemoveLastClip(l_this_ptr);
         GC.KeepAlive(this);
         return (RCCode)(int)(l_return_value);
      }


      public unsafe RCCode RemoveAllClips()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.RemoveAllClips(l_this_ptr);
         GC.KeepAlive(this);
         return (RCCode)(int)(l_return_value);
      }


      /// <summary>
      /// The value is passed straight to native code with no range check, so zero is forwarded as
      /// is.
      /// </summary>
      public unsafe void SetSystemMemoryLimitInMB(ulong megaBytes)
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ProjectNativeMethods.SetSystemMemoryLimitInMB(l_this_ptr, megaBytes);
         GC.KeepAlive(this);
      }


      public unsafe ulong GetSystemMemoryLimitInMB()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ulong l_return_value = ProjectNativeMethods.GetSystemMemoryLimitInMB(l_this_ptr);
         GC.KeepAlive(this);
         return l_return_value;
      }


      public unsafe RCCode CopyScansToProjectFolder()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode l_return_value = ProjectNativeMethods.CopyScansToProjectFolder(l_this_ptr);
         GC.KeepAlive(this);
         return (RCCode)(int)(l_return_value);
      }


      /// <summary>
      /// U1 marshals the result as a one-byte bool, so any nonzero byte reads as true.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool PermanentlyDeletePoints()
      {
         Autodesk.RealityComputing.Data.RCProject* l_this_ptr = this.mProject;
         if (l_this_ptr == null)
            throw new NullReferenceException("ReCap Project object is null.");
         bool l_return_value = ProjectNativeMethods.PermanentlyDeletePoints(l_this_ptr);
         GC.KeepAlive(this);
         return l_return_value;
      }

      /// <summary>
      /// The owned handle is disposed only when disposing is true. The finalizer path leaves it
      /// alone because it may already be finalized. Once it is disposed the raw pointer is null, so
      /// every member throws.
      /// </summary>
      protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
      {
         if (disposing)
         {
            ((IDisposable)this.mProjectOwned).Dispose();
            this.mProject = null;
         }
      }

      /// <summary>
      /// Finalization is suppressed only after Dispose(true) has run, so a throwing Dispose still
      /// leaves the finalizer in place.
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }

      private readonly OwnedProjectHandle mProjectOwned;
      /// <summary>
      /// Raw pointer read by every member. Each member copies it into a local before the null
      /// check.
      /// </summary>
      private unsafe Autodesk.RealityComputing.Data.RCProject* mProject;
   }
}
