/*
 * Wraps a native render context, owning and freeing it through a handle and an ownership flag. It
 * can come from the static Create factory, which may yield null, or from the public constructors,
 * which always wrap whatever pointer the native side returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class RenderContext : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RenderContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RenderContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RenderContext obj) {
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

  /// <summary>
  /// The finalizer frees an owned native context if Dispose was never called.
  /// </summary>
  ~RenderContext() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serialises an explicit Dispose with swigRelease or the finalizer, so the native
    // delete runs once at most.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_RenderContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }



  public static RenderContext Create() {
    IntPtr cPtr = pdfcorePINVOKE.RenderContext_Create();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer from the native factory becomes null rather than a wrapper around nothing, so
    // callers need to check the result.
    return (cPtr == IntPtr.Zero) ? null : new RenderContext(cPtr, true);
  }






  public RenderContext() : this(pdfcorePINVOKE.new_RenderContext__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native context from rhs, owned by this wrapper.
  /// </summary>
  public RenderContext(RenderContext rhs) : this(pdfcorePINVOKE.new_RenderContext__SWIG_1(RenderContext.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
