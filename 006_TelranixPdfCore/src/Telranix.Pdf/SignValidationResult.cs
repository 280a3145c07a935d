/*
 * Holds signature-validation results in a native record: integrity, document coverage, chain and
 * revocation status, time source, reference time and an LTV flag. Each value is read and written
 * through its own native getter and setter, and any pending native exception is rethrown after
 * each call. Enum values cross the boundary as ints. IsValidLTV is evaluated entirely on the
 * native side.
 */
namespace Telranix.Pdf;

using System;
using System.Runtime.InteropServices;

public class SignValidationResult : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SignValidationResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SignValidationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the callee. It fails if this wrapper does not own the record. Otherwise
  /// it clears the flag before calling Dispose, so the native record is kept and only this
  /// wrapper's handle is zeroed.
  /// </summary>
  internal static HandleRef swigRelease(SignValidationResult obj) {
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

  ~SignValidationResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Deletes the native record only when owned, clearing the flag first so that a second Dispose
    // or the finalizer skips deletion; the handle is then zeroed.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_SignValidationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool integrityValid {
    set {
      pdfcorePINVOKE.SignValidationResult_integrityValid_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.SignValidationResult_integrityValid_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool documentCovered {
    set {
      pdfcorePINVOKE.SignValidationResult_documentCovered_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.SignValidationResult_documentCovered_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SigChainStatus chain {
    set {
      // The enum travels as its underlying int. The getter casts it back without any range check,
      // so a native value outside SigChainStatus still yields an enum value.
      pdfcorePINVOKE.SignValidationResult_chain_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.SignValidationResult_chain_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (SigChainStatus)ret;
    } 
  }

  public SigRevocationStatus revocation {
    set {
      // Same int round trip as chain, here for SigRevocationStatus.
      pdfcorePINVOKE.SignValidationResult_revocation_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.SignValidationResult_revocation_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (SigRevocationStatus)ret;
    } 
  }

  public SigTimeSource timeSource {
    set {
      // Same int round trip, here for SigTimeSource.
      pdfcorePINVOKE.SignValidationResult_timeSource_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.SignValidationResult_timeSource_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (SigTimeSource)ret;
    } 
  }

  public PDDateTime referenceTime {
    set {
      // Passes the native handle of the given PDDateTime; getCPtr maps null to a zero handle.
      pdfcorePINVOKE.SignValidationResult_referenceTime_set(swigCPtr, PDDateTime.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.SignValidationResult_referenceTime_get(swigCPtr);
      // A zero pointer yields null. Otherwise the wrapper is created without ownership, so
      // disposing it never deletes the native value.
      PDDateTime ret = (cPtr == IntPtr.Zero) ? null : new PDDateTime(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ltvEnabled {
    set {
      pdfcorePINVOKE.SignValidationResult_ltvEnabled_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.SignValidationResult_ltvEnabled_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool IsValidLTV() {
    bool ret = pdfcorePINVOKE.SignValidationResult_IsValidLTV(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a native record that this wrapper owns and deletes on Dispose.
  /// </summary>
  public SignValidationResult() : this(pdfcorePINVOKE.new_SignValidationResult(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}
