/*
 * Wraps a native pair of int dimensions, width and height, in a disposable object with properties
 * that call pdfcorePINVOKE. Native memory is deleted through delete_PDSizeI only when the wrapper
 * owns it. swigRelease transfers that ownership out by returning the handle and clearing the flag.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDSizeI : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; cleared by swigRelease or on deletion.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDSizeI(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDSizeI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A null argument returns a zero handle; a non-owning wrapper throws ApplicationException.
  /// </summary>
  internal static HandleRef swigRelease(PDSizeI obj) {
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

  ~PDSizeI() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Whether or not the memory was owned, the handle is zeroed, so later property calls pass a
    // zero pointer.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDSizeI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public int width {
    set {
      pdfcorePINVOKE.PDSizeI_width_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDSizeI_width_get(swigCPtr);
      // The result is returned only after the pending-exception check passes.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int height {
    set {
      pdfcorePINVOKE.PDSizeI_height_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDSizeI_height_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates an owned native size.
  /// </summary>
  public PDSizeI() : this(pdfcorePINVOKE.new_PDSizeI(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
