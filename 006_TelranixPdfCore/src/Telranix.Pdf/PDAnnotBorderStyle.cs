/*
 * Wraps a native border-style record (type, width and dash array) so it can be read and changed
 * from .NET. Each member passes swigCPtr to its pdfcorePINVOKE function and throws what
 * SWIGPendingException.Retrieve returns when Pending is set. swigCMemOwn is set at construction or
 * cleared by swigRelease, and it decides whether Dispose calls delete_PDAnnotBorderStyle. There is
 * no public constructor, so instances come from inside the library.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class PDAnnotBorderStyle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDAnnotBorderStyle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef pairs the pointer with this wrapper, so the wrapper can't be collected while a
    // native call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDAnnotBorderStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDAnnotBorderStyle obj) {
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

  ~PDAnnotBorderStyle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed or released, so repeated Dispose calls
      // do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDAnnotBorderStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// PDAnnotBorderType travels as an int in both directions and is cast without validation.
  /// </summary>
  public PDAnnotBorderType type {
    set {
      pdfcorePINVOKE.PDAnnotBorderStyle_type_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDAnnotBorderType ret = (PDAnnotBorderType)pdfcorePINVOKE.PDAnnotBorderStyle_type_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float width {
    set {
      pdfcorePINVOKE.PDAnnotBorderStyle_width_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDAnnotBorderStyle_width_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float[] GetDashArray() {
    IntPtr cPtr = pdfcorePINVOKE.PDAnnotBorderStyle_GetDashArray(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    float[] ret = pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
    return ret;
  }

  public void SetDashArray(float[] dashes) {
    // The managed array is converted by SWIG_csharp_floats_to_c before the native setter receives
    // it.
    pdfcorePINVOKE.PDAnnotBorderStyle_SetDashArray(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(dashes));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Pending ? pdfcorePINVOKE.SWIGPendingException.Retrieve(): null;
  }

}

}
