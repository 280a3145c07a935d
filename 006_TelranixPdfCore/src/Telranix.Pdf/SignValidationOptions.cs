/*
 * Wraps native signature-validation settings: a flag saying whether revocation checking is
 * required, and trust anchors supplied as raw bytes. The public constructor creates a native
 * object owned by this wrapper, which deletes it on Dispose or in the finalizer.
 */
namespace Telranix.Pdf;

using System;
using System.Runtime.InteropServices;

internal class SignValidationOptions : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SignValidationOptions(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SignValidationOptions obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the callee. It throws if this wrapper does not own the
  /// object. Otherwise it clears the flag so that Dispose only zeroes the handle without deleting,
  /// and returns the original handle. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(SignValidationOptions obj) {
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

  ~SignValidationOptions() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Deletes only when owned, and clears the flag first so that a repeated Dispose or the
    // finalizer skips the deletion.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_SignValidationOptions(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool requireRevocation {
    set {
      pdfcorePINVOKE.SignValidationOptions_requireRevocation_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.SignValidationOptions_requireRevocation_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public void AddTrustAnchor(byte[] BYTES) {
    // The managed array is converted into a native byte buffer with SWIG_csharp_bytes_to_c before
    // it is passed in.
    pdfcorePINVOKE.SignValidationOptions_AddTrustAnchor(swigCPtr, pdfcorePINVOKE.SWIG_csharp_bytes_to_c(BYTES));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SignValidationOptions() : this(pdfcorePINVOKE.new_SignValidationOptions(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}
