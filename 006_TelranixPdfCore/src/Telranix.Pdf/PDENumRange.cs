/*
 * Wraps a native number range pointer. Dispose and the finalizer share one locked release path: an
 * owned native object is deleted once, the handle is then zeroed, and getCPtr of a null wrapper
 * yields a zero handle.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDENumRange : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDENumRange(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDENumRange obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PDENumRange() {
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
          pdfcorePINVOKE.delete_PDENumRange(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
