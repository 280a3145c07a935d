/*
 * Holds a native pointer and deletes it through pdfcorePINVOKE.delete_XObject only if this wrapper
 * owns it. Dispose and the finalizer use one locked method that clears ownership and zeroes the
 * handle, so the delete runs at most once.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class XObject : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal XObject(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(XObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~XObject() {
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
          pdfcorePINVOKE.delete_XObject(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
