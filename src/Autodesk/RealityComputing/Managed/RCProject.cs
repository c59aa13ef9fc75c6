/*
 * Wraps a native project object for managed callers. The constructor opens the file through
 * ProjectNativeMethods.Open, hands the result to an OwnedProjectHandle and caches the raw pointer
 * that the handle yields. Every other public member reads that pointer into a local and throws
 * NullReferenceException when it is null. It then forwards to the matching ProjectNativeMethods
 * call and calls GC.KeepAlive(this). Opening reports failure only by code, so callers should check
 * GetProjectLoadCode right after construction. After Dispose the pointer is null and every member
 * throws.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.RealityComputing.Foundation;

namespace Autodesk.RealityComputing.Managed
{
   public class RCProject: IDisposable
   {
      /// <summary>
      /// Opens the project file; a failed load does not throw, GetProjectLoadCode says what went
      /// wrong.
      /// </summary>
      public unsafe RCProject(string filePath, RCFileAccess fileAccess, RCProjectUserEdits userEdits)
      {
         // mProjectOwned is what Dispose(bool) releases; the native pointer is not freed anywhere
         // else in this class.
         this.mProjectOwned = new OwnedProjectHandle(ProjectNativeMethods.Open(filePath, fileAccess, userEdits));
         // The raw pointer is cached so members can pass it straight to native calls; it stays
         // valid only while mProjectOwned is undisposed, and Dispose(bool) nulls it.
         this.mProject = this.mProjectOwned.Get();
      }


      /// <summary>
      /// The index-th scan of the project; an index out of range gives a scan whose calls throw.
      /// </summary>
      public unsafe RCScan GetScan(int index)
      {
         // The field is read once into a local, so the null check and the native call use the same
         // value.
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("Project object is null.");
         // The index is passed through unchecked; range handling is left to the native side.
         RCScan result = new RCScan(new ScanHandle(ProjectNativeMethods.GetScan(project, index)));
         // Unlike GetStructuredScan, the returned scan is given a reference back to this project.
         result.SetProjectRef(this);
         // KeepAlive sits after the native call so this wrapper stays reachable until the call has
         // returned and its result is wrapped.
         GC.KeepAlive(this);
         return result;
      }


      /// <summary>
      /// Follows the same null check, forward and KeepAlive steps as GetScan, with the index again
      /// passed through unchecked.
      /// </summary>
      public unsafe RCStructuredScan GetStructuredScan(int index)
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("Project object is null.");
         RCStructuredScan result = new RCStructuredScan(new NativeStructuredScan(ProjectNativeMethods.GetStructuredScan(project, index)));
         GC.KeepAlive(this);
         return result;
      }

      public unsafe RCCode GetProjectLoadCode()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.GetProjectLoadCode(project);
         GC.KeepAlive(this);
         // The native result is cast straight to RCCode, so the managed and native enums must keep the
         // same numeric values.
         return (RCCode)result;
      }


      /// <summary>
      /// Save reports its outcome as a code and does not throw on a failed save; only a null
      /// project throws.
      /// </summary>
      public unsafe RCCode Save()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.Save(project);
         GC.KeepAlive(this);
         return (RCCode)result;
      }


      public unsafe RCUnitType GetUnitType()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCUnitType result = ProjectNativeMethods.GetUnitType(project);
         GC.KeepAlive(this);
         return (RCUnitType)result;
      }


      /// <summary>
      /// The point total is a ulong, while the scan counts below are plain ints.
      /// </summary>
      public unsafe ulong GetNumberOfPoints()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ulong result = ProjectNativeMethods.GetNumberOfPoints(project);
         GC.KeepAlive(this);
         return result;
      }


      public unsafe int GetNumberOfScans()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         int result = ProjectNativeMethods.GetNumberOfScans(project);
         GC.KeepAlive(this);
         return result;
      }


      public unsafe int GetNumberOfStructuredScans()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         int result = ProjectNativeMethods.GetNumberOfStructuredScans(project);
         GC.KeepAlive(this);
         return result;
      }


      /// <summary>
      /// This one and RemoveLastClip, RemoveAllClips and CopyScansToProjectFolder return the native
      /// status code cast to the managed RCCode, which needs matching enum values.
      /// </summary>
      public unsafe RCCode RemoveAllTemporarySpatialFilters()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.RemoveAllTemporarySpatialFilters(project);
         GC.KeepAlive(this);
         return (RCCode)result;
      }


      /// <summary>
      /// ClearUserEdits returns nothing, so a native failure here is not visible to the caller.
      /// </summary>
      public unsafe void ClearUserEdits()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ProjectNativeMethods.ClearUserEdits(project);
         GC.KeepAlive(this);
      }


      public unsafe RCCode RemoveLastClip()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.RemoveLastClip(project);
         GC.KeepAlive(this);
         return (RCCode)result;
      }


      public unsafe RCCode RemoveAllClips()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.RemoveAllClips(project);
         GC.KeepAlive(this);
         return (RCCode)result;
      }


      /// <summary>
      /// No range check is made here; any value, including 0, goes to the native side unchanged.
      /// </summary>
      public unsafe void SetSystemMemoryLimitInMB(ulong megaBytes)
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ProjectNativeMethods.SetSystemMemoryLimitInMB(project, megaBytes);
         GC.KeepAlive(this);
      }


      public unsafe ulong GetSystemMemoryLimitInMB()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         ulong result = ProjectNativeMethods.GetSystemMemoryLimitInMB(project);
         GC.KeepAlive(this);
         return result;
      }


      public unsafe RCCode CopyScansToProjectFolder()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         Autodesk.RealityComputing.Foundation.RCCode result = ProjectNativeMethods.CopyScansToProjectFolder(project);
         GC.KeepAlive(this);
         return (RCCode)result;
      }


      /// <summary>
      /// The bool return is marked as a one-byte value for marshalling.
      /// </summary>
      [return: MarshalAs(UnmanagedType.U1)]
      public unsafe bool PermanentlyDeletePoints()
      {
         Autodesk.RealityComputing.Data.RCProject* project = this.mProject;
         if (project == null)
            throw new NullReferenceException("ReCap Project object is null.");
         bool result = ProjectNativeMethods.PermanentlyDeletePoints(project);
         GC.KeepAlive(this);
         return result;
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
            this.mProjectOwned.Dispose();
            this.mProject = null;
         }
      }

      /// <summary>
      /// Dispose(true) releases the handle first, then SuppressFinalize stops a later finalizer run
      /// for this object.
      /// </summary>
      public void Dispose()
      {
         this.Dispose(true);
         GC.SuppressFinalize(this);
         GC.KeepAlive(this);
      }

      /// <summary>
      /// Owns the native project; disposed only through Dispose(true).
      /// </summary>
      private readonly OwnedProjectHandle mProjectOwned;
      /// <summary>
      /// Non-null from construction until Dispose; every member treats null as disposed.
      /// </summary>
      private unsafe Autodesk.RealityComputing.Data.RCProject* mProject;
   }
}
