/*
 * Exposes a native annotation border's corner radii, width and dash pattern to .NET through the
 * handle kept in swigCPtr. Each accessor passes swigCPtr to a pdfcorePINVOKE function, then checks
 * SWIGPendingException.Pending and throws what Retrieve returns. swigCMemOwn decides whether
 * Dispose or the finalizer passes the handle to delete_PDAnnotBorder, and swigRelease hands that
 * duty to a new owner.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class PDAnnotBorder : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// This constructor is internal and the class has no public one, so instances come from inside
  /// the library. cMemoryOwn true makes this wrapper responsible for the native delete.
  /// </summary>
  internal PDAnnotBorder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDAnnotBorder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owned wrapper: the flag is cleared, then Dispose zeroes swigCPtr without
  /// deleting, and the saved handle goes to the new owner. A null argument yields a zero handle,
  /// and a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(PDAnnotBorder obj) {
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

  ~PDAnnotBorder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock makes an explicit Dispose and the finalizer run this block one at a time. Clearing
    // swigCMemOwn before the delete and zeroing the handle after it make any later call a no-op.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDAnnotBorder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float hCornerRadius {
    set {
      pdfcorePINVOKE.PDAnnotBorder_hCornerRadius_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDAnnotBorder_hCornerRadius_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float vCornerRadius {
    set {
      pdfcorePINVOKE.PDAnnotBorder_vCornerRadius_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDAnnotBorder_vCornerRadius_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float width {
    set {
      pdfcorePINVOKE.PDAnnotBorder_width_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDAnnotBorder_width_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float[] GetDashArray() {
    // The pending check runs before the returned pointer is turned into a float array.
    IntPtr cPtr = pdfcorePINVOKE.PDAnnotBorder_GetDashArray(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    float[] ret = pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
    return ret;
  }

  public void SetDashArray(float[] dashes) {
    pdfcorePINVOKE.PDAnnotBorder_SetDashArray(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(dashes));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Pending ? pdfcorePINVOKE.SWIGPendingException.Retrieve(): null;
  }

}

}
