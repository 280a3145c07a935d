/*
 * Wraps a native record of four int edges (left, top, right, bottom) as a disposable object whose
 * properties forward each read and write to pdfcorePINVOKE. Ownership of the native pointer is
 * tracked by a flag. When it is set, Dispose or the finalizer passes the pointer to
 * delete_PDRectI; swigRelease clears it and returns the raw handle so another owner takes over.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDRectI : IDisposable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper so the wrapper is not collected mid-call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, disposing only forgets the pointer and never deletes it.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDRectI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDRectI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership transfer: fails with ApplicationException if not owned; otherwise returns the handle
  /// after dispose has zeroed this wrapper's copy.
  /// </summary>
  internal static HandleRef swigRelease(PDRectI obj) {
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

  ~PDRectI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag does not change the work: both Dispose and the finalizer run the same
  /// locked check-delete-clear sequence.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDRectI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int left {
    set {
      pdfcorePINVOKE.PDRectI_left_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The value is read before the pending check, so a pending exception discards it.
      int ret = pdfcorePINVOKE.PDRectI_left_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int top {
    set {
      pdfcorePINVOKE.PDRectI_top_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDRectI_top_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int right {
    set {
      pdfcorePINVOKE.PDRectI_right_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDRectI_right_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int bottom {
    set {
      pdfcorePINVOKE.PDRectI_bottom_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDRectI_bottom_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owns the freshly created native object; a pending exception from creation is thrown here.
  /// </summary>
  public PDRectI() : this(pdfcorePINVOKE.new_PDRectI(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
