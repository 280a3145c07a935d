/*
 * Wraps a native collection object behind a handle and tracks whether this wrapper must free it.
 * Instances come from the native constructors or from internal code that passes a pointer with an
 * ownership flag. Dispose or the finalizer deletes the native object at most once, and swigRelease
 * hands the pointer to a new owner without deleting it.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Collection : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Collection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Collection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before Dispose runs, so the native delete is skipped and only the handle
  /// is zeroed. The returned pointer then belongs to the caller.
  /// </summary>
  internal static HandleRef swigRelease(Collection obj) {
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

  ~Collection() {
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
          pdfcorePINVOKE.delete_Collection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Collection() : this(pdfcorePINVOKE.new_Collection__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Collection(Collection rhs) : this(pdfcorePINVOKE.new_Collection__SWIG_1(Collection.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
