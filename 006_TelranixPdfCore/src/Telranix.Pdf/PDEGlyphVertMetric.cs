namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDEGlyphVertMetric : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDEGlyphVertMetric(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDEGlyphVertMetric obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owned wrapper w, swigRelease(w) returns w's old handle and leaves w with a zero handle
  /// and swigCMemOwn false. The native record survives for whoever takes the returned handle.
  /// </summary>
  internal static HandleRef swigRelease(PDEGlyphVertMetric obj) {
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

  ~PDEGlyphVertMetric() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization stops the finalizer from repeating the disposal work, although the
    // zero-handle check would already make that repeat a no-op.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDEGlyphVertMetric(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public float wy { 
    set {
      pdfcorePINVOKE.PDEGlyphVertMetric_wy_set(swigCPtr, value);
      // The pending-exception check right after the native call means a failed write throws before
      // the caller continues.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDEGlyphVertMetric_wy_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public float vx { 
    set {
      pdfcorePINVOKE.PDEGlyphVertMetric_vx_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDEGlyphVertMetric_vx_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public float vy { 
    set {
      pdfcorePINVOKE.PDEGlyphVertMetric_vy_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDEGlyphVertMetric_vy_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDEGlyphVertMetric() : this(pdfcorePINVOKE.new_PDEGlyphVertMetric(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
