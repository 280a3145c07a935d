/*
 * Wraps a native point with two int coordinates, x and y, read and written through pdfcorePINVOKE
 * with a pending-exception check after each call. The ownership flag decides whether Dispose
 * deletes the native point, and swigRelease can hand an owned point to native code, leaving this
 * wrapper empty.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDPointI : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDPointI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDPointI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if the memory is not owned. Otherwise the returned handle becomes the caller's
  /// responsibility and this wrapper keeps only a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PDPointI obj) {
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

  /// <summary>
  /// Backs up a missed Dispose. An explicit Dispose suppresses it, so the delete path runs only
  /// once.
  /// </summary>
  ~PDPointI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDPointI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Integer coordinates go to native code unchanged, with no rounding or bounds check.
  /// </summary>
  public int x {
    set {
      pdfcorePINVOKE.PDPointI_x_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDPointI_x_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int y {
    set {
      pdfcorePINVOKE.PDPointI_y_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDPointI_y_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a native point owned by this wrapper.
  /// </summary>
  public PDPointI() : this(pdfcorePINVOKE.new_PDPointI(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
