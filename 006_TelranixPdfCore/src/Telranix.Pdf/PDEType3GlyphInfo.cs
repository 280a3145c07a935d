/*
 * Holds a native pointer in a HandleRef and releases it through
 * pdfcorePINVOKE.delete_PDEType3GlyphInfo, but only when the constructor was told this wrapper
 * owns it. Dispose and the finalizer both run Dispose(bool), which zeroes the handle under a lock,
 * so later calls find nothing to free.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDEType3GlyphInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDEType3GlyphInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDEType3GlyphInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PDEType3GlyphInfo() {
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
          pdfcorePINVOKE.delete_PDEType3GlyphInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
