/*
 * Wraps a native pair of float dimensions, width and height, as a disposable object whose
 * properties forward to pdfcorePINVOKE. The owned flag decides whether Dispose or the finalizer
 * deletes the native object through delete_PDSizeF. swigRelease passes ownership and the handle to
 * the caller.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDSizeF : IDisposable {
  /// <summary>
  /// The wrapper's HandleRef keeps it alive across each native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDSizeF(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDSizeF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if not owned; otherwise returns the handle and leaves this wrapper empty and
  /// non-owning.
  /// </summary>
  internal static HandleRef swigRelease(PDSizeF obj) {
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

  ~PDSizeF() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locked so deletion happens once even if Dispose and the finalizer overlap.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDSizeF(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float width {
    set {
      pdfcorePINVOKE.PDSizeF_width_set(swigCPtr, value);
      // A native exception is carried across the boundary and thrown here.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDSizeF_width_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float height {
    set {
      pdfcorePINVOKE.PDSizeF_height_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDSizeF_height_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Owns a newly created native size.
  /// </summary>
  public PDSizeF() : this(pdfcorePINVOKE.new_PDSizeF(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
