/*
 * Wraps a native sort record that pairs a field name with an ascending flag. It follows the same
 * owned-handle and pending-exception pattern as the other wrappers. The public constructor
 * allocates a native record this wrapper owns, and the internal one adopts an existing pointer
 * with whatever ownership the caller gives.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class PDCollectionSortRecord : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDCollectionSortRecord(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which lets callers pass null through to native
  /// functions.
  /// </summary>
  internal static HandleRef getCPtr(PDCollectionSortRecord obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDCollectionSortRecord obj) {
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

  ~PDCollectionSortRecord() {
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
          pdfcorePINVOKE.delete_PDCollectionSortRecord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// pdfcorePINVOKE marshals the string in both directions, and this property adds no null or empty
  /// check of its own.
  /// </summary>
  public string fieldName {
    set {
      pdfcorePINVOKE.PDCollectionSortRecord_fieldName_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDCollectionSortRecord_fieldName_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool isAscending {
    set {
      pdfcorePINVOKE.PDCollectionSortRecord_isAscending_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = pdfcorePINVOKE.PDCollectionSortRecord_isAscending_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Chains to the internal constructor with ownership true, then throws if the native allocation
  /// recorded a pending error.
  /// </summary>
  public PDCollectionSortRecord() : this(pdfcorePINVOKE.new_PDCollectionSortRecord(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
