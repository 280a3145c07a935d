/*
 * Gives managed code read and write access to a native line-ending record with two string fields,
 * startStyle and endStyle. Each access goes through pdfcorePINVOKE and nothing is cached. A flag
 * tracks ownership of the native memory: when it is set, Dispose or the finalizer deletes the
 * native object once and zeroes the handle; when it is clear, only the handle is zeroed.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDLineEnding : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDLineEnding(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDLineEnding obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDLineEnding obj) {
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

  ~PDLineEnding() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance stops an explicit Dispose and the finalizer from both reaching the
    // delete. After the first pass the handle is zero, so later calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDLineEnding(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each access crosses into native code. An exception raised there is held as pending and
  /// rethrown here once the call returns.
  /// </summary>
  public string startStyle {
    set {
      pdfcorePINVOKE.PDLineEnding_startStyle_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDLineEnding_startStyle_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string endStyle {
    set {
      pdfcorePINVOKE.PDLineEnding_endStyle_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDLineEnding_endStyle_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native object and owns it, so disposing this wrapper deletes it.
  /// </summary>
  public PDLineEnding() : this(pdfcorePINVOKE.new_PDLineEnding(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
