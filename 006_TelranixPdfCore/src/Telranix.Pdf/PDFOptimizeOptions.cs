/*
 * Wraps a native pointer whose release through pdfcorePINVOKE.delete_PDFOptimizeOptions depends on
 * the ownership flag passed at construction. Explicit Dispose suppresses the finalizer, and either
 * path clears swigCMemOwn and zeroes the handle inside lock(this), so the delete call happens at
 * most once.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDFOptimizeOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDFOptimizeOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDFOptimizeOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PDFOptimizeOptions() {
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
          pdfcorePINVOKE.delete_PDFOptimizeOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
