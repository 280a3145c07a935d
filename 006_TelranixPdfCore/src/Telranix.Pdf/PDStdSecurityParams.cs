/*
 * Exposes the fields of a native record through properties forwarding to pdfcorePINVOKE: two
 * boolean password flags, an unsigned permission value, revision, version, a crypt method string,
 * a key length and two encryption booleans. No public constructor exists, so instances come only
 * from the internal one, wrapping a pointer obtained elsewhere. Whether it owns that pointer is
 * fixed by the caller. Dispose, the finalizer and swigRelease use that flag so
 * delete_PDStdSecurityParams runs at most once.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class PDStdSecurityParams : IDisposable {
  /// <summary>
  /// Held with this wrapper inside HandleRef so the wrapper outlives each native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether disposing deletes the native record or just drops the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// The only constructor; callers pass false when the native record belongs to something else.
  /// </summary>
  internal PDStdSecurityParams(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDStdSecurityParams obj) {
    // Null maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: throws ApplicationException if the record is not owned. Otherwise it
  /// clears the flag, disposes so the wrapper no longer points at the record, and returns the
  /// handle for the new owner.
  /// </summary>
  internal static HandleRef swigRelease(PDStdSecurityParams obj) {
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

  ~PDStdSecurityParams() {
    // Runs the same cleanup as Dispose if the object was never disposed.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Skips finalization once cleanup has run.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the flag-then-delete-then-zero order keep two cleanups from both deleting.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDStdSecurityParams(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool hasUserPassword {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_hasUserPassword_set(swigCPtr, value);
      // Every accessor checks for an exception the native side left pending and throws it before
      // returning.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDStdSecurityParams_hasUserPassword_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool hasOwnerPassword {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_hasOwnerPassword_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDStdSecurityParams_hasOwnerPassword_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint permissions {
    set {
      // Stored as a uint and passed through unchanged.
      pdfcorePINVOKE.PDStdSecurityParams_permissions_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdfcorePINVOKE.PDStdSecurityParams_permissions_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int revision {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_revision_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDStdSecurityParams_revision_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int version {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_version_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDStdSecurityParams_version_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string cryptMethod {
    set {
      // The string is marshalled to the native field by pdfcorePINVOKE.
      pdfcorePINVOKE.PDStdSecurityParams_cryptMethod_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // A fresh managed string is returned on each read.
      string ret = pdfcorePINVOKE.PDStdSecurityParams_cryptMethod_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int keyLength {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_keyLength_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDStdSecurityParams_keyLength_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool encryptMetadata {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_encryptMetadata_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDStdSecurityParams_encryptMetadata_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool encryptAttachmentsOnly {
    set {
      pdfcorePINVOKE.PDStdSecurityParams_encryptAttachmentsOnly_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDStdSecurityParams_encryptAttachmentsOnly_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
