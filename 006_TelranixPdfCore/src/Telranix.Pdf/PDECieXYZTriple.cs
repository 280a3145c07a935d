namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDECieXYZTriple : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDECieXYZTriple(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDECieXYZTriple obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDECieXYZTriple obj) {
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

  ~PDECieXYZTriple() {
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
          pdfcorePINVOKE.delete_PDECieXYZTriple(swigCPtr);
        }
        // The handle is reset to zero even for a non-owning wrapper, so later property calls pass
        // a zero handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDECieXYZ red { 
    set {
      // getCPtr turns a null value into a zero handle, so assigning null sends IntPtr.Zero to the
      // native setter.
      pdfcorePINVOKE.PDECieXYZTriple_red_set(swigCPtr, PDECieXYZ.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDECieXYZTriple_red_get(swigCPtr);
      // A zero pointer from the native side yields null. The wrapper is built before the exception
      // check, so if an exception is then thrown it is simply discarded, and because it is
      // non-owning nothing native is deleted.
      PDECieXYZ ret = (cPtr == IntPtr.Zero) ? null : new PDECieXYZ(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDECieXYZ green { 
    set {
      pdfcorePINVOKE.PDECieXYZTriple_green_set(swigCPtr, PDECieXYZ.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDECieXYZTriple_green_get(swigCPtr);
      PDECieXYZ ret = (cPtr == IntPtr.Zero) ? null : new PDECieXYZ(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDECieXYZ blue { 
    set {
      pdfcorePINVOKE.PDECieXYZTriple_blue_set(swigCPtr, PDECieXYZ.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDECieXYZTriple_blue_get(swigCPtr);
      PDECieXYZ ret = (cPtr == IntPtr.Zero) ? null : new PDECieXYZ(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDECieXYZTriple() : this(pdfcorePINVOKE.new_PDECieXYZTriple(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
