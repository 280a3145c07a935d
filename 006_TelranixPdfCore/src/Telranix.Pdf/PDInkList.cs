/*
 * Wraps a native ink-list object behind a pointer held in a HandleRef and exposes its points and
 * count fields as properties that read and write straight through pdfcorePINVOKE on every access.
 * The ownership flag set at construction decides whether this wrapper frees the native object: the
 * public constructor allocates and owns it, while the internal one can wrap memory owned
 * elsewhere. Each native call is followed by a check for a pending exception, which is then
 * rethrown in managed code.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDInkList : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is cleared before the delete, or when
  /// ownership is handed off, so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDInkList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDInkList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. It throws if this wrapper does not own the memory. Otherwise it
  /// clears the flag so that Dispose only zeroes the handle, and returns the handle captured
  /// beforehand.
  /// </summary>
  internal static HandleRef swigRelease(PDInkList obj) {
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

  ~PDInkList() {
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
          pdfcorePINVOKE.delete_PDInkList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDPointF points {
    set {
      pdfcorePINVOKE.PDInkList_points_set(swigCPtr, PDPointF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDInkList_points_get(swigCPtr);
      // The wrapper is built with ownership false, so disposing it frees nothing. A zero pointer
      // yields null.
      PDPointF ret = (cPtr == IntPtr.Zero) ? null : new PDPointF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint count {
    set {
      pdfcorePINVOKE.PDInkList_count_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdfcorePINVOKE.PDInkList_count_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDInkList() : this(pdfcorePINVOKE.new_PDInkList(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
