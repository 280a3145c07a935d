/*
 * Wraps a native pair of ushort numbers, major and minor, as a disposable object whose properties
 * read and write them through pdfcorePINVOKE. When the wrapper owns the pointer, Dispose or the
 * finalizer passes it to delete_PDVersion. swigRelease clears ownership and returns the handle.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDVersion : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// False for wrappers around native memory held by another owner.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fails if not owned; otherwise the caller receives the handle and this wrapper becomes empty.
  /// </summary>
  internal static HandleRef swigRelease(PDVersion obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~PDVersion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locked check, flag clear, delete and handle reset; a repeat call finds a zero handle and
    // does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ushort major {
    set {
      pdfcorePINVOKE.PDVersion_major_set(swigCPtr, value);
      // Pending native exceptions are thrown after each forwarded call.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = pdfcorePINVOKE.PDVersion_major_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort minor {
    set {
      pdfcorePINVOKE.PDVersion_minor_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ushort ret = pdfcorePINVOKE.PDVersion_minor_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a native version this wrapper owns and deletes on dispose.
  /// </summary>
  public PDVersion() : this(pdfcorePINVOKE.new_PDVersion(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
