/*
 * Wraps a native record that holds two strings, registry and ordering, and an integer, supplement.
 * Each property get or set is one pdfcorePINVOKE call on the handle in swigCPtr, followed by a
 * check of SWIGPendingException, so a failure on the native side surfaces as a managed exception.
 * The public constructor creates the native record and owns it, while the internal one adopts a
 * given pointer with the ownership flag it is passed. Dispose, the finalizer and swigRelease all
 * consult swigCMemOwn to decide whether the native object is deleted.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDECIDSystemInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object when disposed. Dispose and swigRelease
  /// both clear it, so the object is deleted at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDECIDSystemInfo(System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable until each native call that receives swigCPtr has
    // finished.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDECIDSystemInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller. A wrapper that does not own its object
  /// throws. An owned wrapper clears its flag and is disposed, which zeroes its handle without
  /// deleting anything, and its old handle is returned.
  /// </summary>
  internal static HandleRef swigRelease(PDECIDSystemInfo obj) {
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

  ~PDECIDSystemInfo() {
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
          pdfcorePINVOKE.delete_PDECIDSystemInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string registry { 
    set {
      pdfcorePINVOKE.PDECIDSystemInfo_registry_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDECIDSystemInfo_registry_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public string ordering { 
    set {
      pdfcorePINVOKE.PDECIDSystemInfo_ordering_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDECIDSystemInfo_ordering_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public int supplement { 
    set {
      pdfcorePINVOKE.PDECIDSystemInfo_supplement_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDECIDSystemInfo_supplement_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDECIDSystemInfo() : this(pdfcorePINVOKE.new_PDECIDSystemInfo(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
