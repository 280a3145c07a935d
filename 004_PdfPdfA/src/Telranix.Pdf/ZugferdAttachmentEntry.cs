/*
 * Wraps a native attachment entry with path and description strings. Each property reads or writes
 * the native fields directly and rethrows any exception the native call left pending. Objects from
 * the public constructor are owned, so Dispose or the finalizer deletes them exactly once.
 * Wrappers made with cMemoryOwn false only drop their handle, and swigRelease moves ownership to
 * the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class ZugferdAttachmentEntry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; a wrapper built with false only
  /// clears its handle.
  /// </summary>
  internal ZugferdAttachmentEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ZugferdAttachmentEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A wrapper that does not own its object throws here. Otherwise ownership is dropped before
  /// Dispose, so the native entry stays alive for the new owner.
  /// </summary>
  internal static HandleRef swigRelease(ZugferdAttachmentEntry obj) {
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

  ~ZugferdAttachmentEntry() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so Dispose and the finalizer cannot both delete. A zeroed handle makes any later call,
  /// or any accessor's native target, a null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdf2pdfaPINVOKE.delete_ZugferdAttachmentEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string path {
    set {
      pdf2pdfaPINVOKE.ZugferdAttachmentEntry_path_set(swigCPtr, value);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdf2pdfaPINVOKE.ZugferdAttachmentEntry_path_get(swigCPtr);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string description {
    set {
      pdf2pdfaPINVOKE.ZugferdAttachmentEntry_description_set(swigCPtr, value);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdf2pdfaPINVOKE.ZugferdAttachmentEntry_description_get(swigCPtr);
      if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ZugferdAttachmentEntry() : this(pdf2pdfaPINVOKE.new_ZugferdAttachmentEntry(), true) {
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
