/*
 * Exposes a native record of validation fields: two boolean checks, three enum-typed statuses, a
 * PDDateTime reference time and a boolean flag. Each property forwards to pdfcorePINVOKE. Enums
 * cross the boundary as int, and the reference time is passed as a raw handle. The wrapper owns
 * the native record only when created through the public constructor or handed ownership. Dispose,
 * the finalizer and swigRelease coordinate through the ownership flag so the record is deleted at
 * most once.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDSignValidationResult : IDisposable {
  /// <summary>
  /// Becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers can see whether deletion is their job.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn is false when the pointer belongs to some other native object and must not be
  /// deleted here.
  /// </summary>
  internal PDSignValidationResult(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDSignValidationResult obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership goes to the caller. The flag is cleared before Dispose so Dispose skips
  /// delete_PDSignValidationResult, yet still zeroes this wrapper's handle.
  /// </summary>
  internal static HandleRef swigRelease(PDSignValidationResult obj) {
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

  ~PDSignValidationResult() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already handled, so the finalizer need not run.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the instance serialises an explicit Dispose against the finalizer; the flag is
    // cleared before the delete call, so only one path deletes.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDSignValidationResult(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool integrityValid {
    set {
      pdfcorePINVOKE.PDSignValidationResult_integrityValid_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDSignValidationResult_integrityValid_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool documentCovered {
    set {
      pdfcorePINVOKE.PDSignValidationResult_documentCovered_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDSignValidationResult_documentCovered_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDSigChainStatus chain {
    set {
      // The enum is sent as its underlying int.
      pdfcorePINVOKE.PDSignValidationResult_chain_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The int is cast back without checking, so a native value outside the enum's named members
      // still comes back as that raw value.
      PDSigChainStatus ret = (PDSigChainStatus)pdfcorePINVOKE.PDSignValidationResult_chain_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDSigRevocationStatus revocation {
    set {
      pdfcorePINVOKE.PDSignValidationResult_revocation_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDSigRevocationStatus ret = (PDSigRevocationStatus)pdfcorePINVOKE.PDSignValidationResult_revocation_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDSigTimeSource timeSource {
    set {
      pdfcorePINVOKE.PDSignValidationResult_timeSource_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDSigTimeSource ret = (PDSigTimeSource)pdfcorePINVOKE.PDSignValidationResult_timeSource_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDDateTime referenceTime {
    set {
      // A null PDDateTime is sent as a zero handle.
      pdfcorePINVOKE.PDSignValidationResult_referenceTime_set(swigCPtr, PDDateTime.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // A zero pointer yields null. Otherwise each read builds a new PDDateTime with ownership
      // false, so disposing it never deletes the field it points at.
      IntPtr cPtr = pdfcorePINVOKE.PDSignValidationResult_referenceTime_get(swigCPtr);
      PDDateTime ret = (cPtr == IntPtr.Zero) ? null : new PDDateTime(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool ltvEnabled {
    set {
      pdfcorePINVOKE.PDSignValidationResult_ltvEnabled_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDSignValidationResult_ltvEnabled_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns an empty native record.
  /// </summary>
  public PDSignValidationResult() : this(pdfcorePINVOKE.new_PDSignValidationResult(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
