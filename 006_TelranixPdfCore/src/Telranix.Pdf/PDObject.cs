/*
 * Holds a native object record whose only exposed field is a 64-bit unsigned handle, read and
 * written through pdfcorePINVOKE. The wrapper frees the native record on Dispose or finalization
 * only if it owns it, and zeroes its pointer either way, so a second Dispose does nothing.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle rather than an exception.
  /// </summary>
  internal static HandleRef getCPtr(PDObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDObject obj) {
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

  ~PDObject() {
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
          pdfcorePINVOKE.delete_PDObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The value passes through exactly as stored natively; no translation or check happens on this
  /// side.
  /// </summary>
  public ulong handle {
    set {
      pdfcorePINVOKE.PDObject_handle_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      ulong ret = pdfcorePINVOKE.PDObject_handle_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native record.
  /// </summary>
  public PDObject() : this(pdfcorePINVOKE.new_PDObject(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
