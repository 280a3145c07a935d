/*
 * Wraps a native enumerator over a dictionary's key and value pairs, driven by explicit calls to
 * MoveNext, Reset, GetKey and GetValue. It implements only IDisposable, so it can't be used where
 * System.Collections.IEnumerator is expected. Each value read comes back as a new owning Object
 * wrapper, and the key is marshalled to a managed string.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class DictEnumerator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DictEnumerator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DictEnumerator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DictEnumerator obj) {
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

  ~DictEnumerator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Holding the lock while checking and zeroing the handle keeps Dispose and the finalizer thread
  /// from both reaching the native delete.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_DictEnumerator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool MoveNext() {
    bool ret = pdfcorePINVOKE.DictEnumerator_MoveNext(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reset() {
    pdfcorePINVOKE.DictEnumerator_Reset(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetKey() {
    string ret = pdfcorePINVOKE.DictEnumerator_GetKey(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object GetValue() {
    // Returns null when the native side gives a zero pointer. Otherwise each call wraps a new
    // owning Object, even for the same entry.
    IntPtr cPtr = pdfcorePINVOKE.DictEnumerator_GetValue(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public DictEnumerator() : this(pdfcorePINVOKE.new_DictEnumerator__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native enumerator is copied through the native copy function, and the new wrapper owns
  /// that copy.
  /// </summary>
  public DictEnumerator(DictEnumerator rhs) : this(pdfcorePINVOKE.new_DictEnumerator__SWIG_1(DictEnumerator.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
