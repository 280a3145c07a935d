/*
 * Wraps a native attachment record holding path and description strings. Every accessor forwards
 * to a native getter or setter, then rethrows any exception the native side left pending. The
 * public constructor creates a native object this wrapper owns, and Dispose or the finalizer
 * deletes it once. swigRelease instead passes the pointer and its ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class ZUGFeRDAttachment : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ZUGFeRDAttachment(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZUGFeRDAttachment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless this wrapper owns the object. Ownership is cleared before Dispose, so the native
  /// object survives and only this handle is zeroed.
  /// </summary>
  internal static HandleRef swigRelease(ZUGFeRDAttachment obj) {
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

  ~ZUGFeRDAttachment() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The disposing flag is unused. Deletion depends only on a non-zero handle and on ownership, and
  /// the handle is zeroed afterwards so later calls skip the delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdf2pdfaPINVOKE.delete_ZUGFeRDAttachment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string path {
    set {
      pdf2pdfaPINVOKE.ZUGFeRDAttachment_path_set(swigCPtr, value);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdf2pdfaPINVOKE.ZUGFeRDAttachment_path_get(swigCPtr);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      pdf2pdfaPINVOKE.ZUGFeRDAttachment_description_set(swigCPtr, value);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdf2pdfaPINVOKE.ZUGFeRDAttachment_description_get(swigCPtr);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ZUGFeRDAttachment() : this(pdf2pdfaPINVOKE.new_ZUGFeRDAttachment(), true) {
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
