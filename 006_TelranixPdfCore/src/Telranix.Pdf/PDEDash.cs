namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDEDash : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDEDash(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDEDash obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDEDash obj) {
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

  ~PDEDash() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDEDash(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float[] GetPattern() {
    IntPtr cPtr = pdfcorePINVOKE.PDEDash_GetPattern(swigCPtr);
    // The exception check runs before the conversion, so a native failure throws before
    // SWIG_vector_floats_out_to_array ever touches the returned pointer.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    float[] ret = pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
    return ret;
  }

  public void SetPattern(float[] pattern) {
    // SWIG_csharp_floats_to_c converts the managed array first, and its result is what the native
    // setter receives.
    pdfcorePINVOKE.PDEDash_SetPattern(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(pattern));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The phase is not cached on the managed side, so every read goes back to the native record.
  /// </summary>
  public float phase { 
    set {
      pdfcorePINVOKE.PDEDash_phase_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDEDash_phase_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
