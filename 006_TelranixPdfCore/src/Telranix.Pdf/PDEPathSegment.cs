/*
 * Wraps a native path segment pointer. Ownership, fixed at construction, decides whether releasing
 * deletes the native segment; release happens once under a lock, and afterwards the handle is
 * zero, so repeated Dispose calls are harmless.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDEPathSegment : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDEPathSegment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDEPathSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PDEPathSegment() {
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
          pdfcorePINVOKE.delete_PDEPathSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
