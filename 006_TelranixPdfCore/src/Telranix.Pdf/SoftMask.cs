/*
 * Wraps a native soft mask object behind a managed handle. Every public member passes the stored
 * pointer to a pdfcorePINVOKE entry point, then rethrows any exception the native call left
 * pending. The wrapper deletes the native object only while it owns it. It can give up ownership
 * through swigRelease, or end it through Dispose or the finalizer. Getters that return objects
 * hand back new owning wrappers, or null when the native pointer is zero.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class SoftMask : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a
  /// platform call that receives it has returned. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native object; false for borrowed pointers and after
  /// ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;

  internal SoftMask(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass null: a null wrapper becomes a zero handle, which the native side receives
  /// as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SoftMask obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller and leaves this wrapper empty. The flag is cleared
  /// before Dispose so Dispose skips the delete and the pointer stays valid. Throws when the
  /// wrapper does not own the pointer, and returns a zero handle for null.
  /// </summary>
  internal static HandleRef swigRelease(SoftMask obj) {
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

  ~SoftMask() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from deleting at the same time. The zero check makes
  /// repeated calls do nothing, and an unowned pointer is only forgotten, never deleted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_SoftMask(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns a new owning wrapper around what the native call builds from this mask and doc, or
  /// null if it yields a zero pointer.
  /// </summary>
  public SoftMask Create(Document doc) {
    IntPtr cPtr = pdfcorePINVOKE.SoftMask_Create(swigCPtr, Document.getCPtr(doc));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SoftMask(cPtr, true);
  }

  /// <summary>
  /// Equality is decided on the native side; a null argument arrives there as a zero handle.
  /// </summary>
  public bool Equals(SoftMask that) {
    bool ret = pdfcorePINVOKE.SoftMask_Equals(swigCPtr, SoftMask.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDESoftMaskSubtype GetSubtype() {
    PDESoftMaskSubtype ret = (PDESoftMaskSubtype)pdfcorePINVOKE.SoftMask_GetSubtype(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSubtype(PDESoftMaskSubtype subtype) {
    pdfcorePINVOKE.SoftMask_SetSubtype(swigCPtr, (int)subtype);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public XObject GetGroup() {
    IntPtr cPtr = pdfcorePINVOKE.SoftMask_GetGroup(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Each call wraps the returned pointer in a fresh owning wrapper, so every result should be
    // disposed on its own.
    return (cPtr == IntPtr.Zero) ? null : new XObject(cPtr, true);
  }

  public void SetGroup(XObject group) {
    pdfcorePINVOKE.SoftMask_SetGroup(swigCPtr, XObject.getCPtr(group));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetBackdropColor() {
    uint ret = pdfcorePINVOKE.SoftMask_GetBackdropColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBackdropColor(uint backdrop) {
    pdfcorePINVOKE.SoftMask_SetBackdropColor(swigCPtr, backdrop);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Function GetTransferFunction() {
    IntPtr cPtr = pdfcorePINVOKE.SoftMask_GetTransferFunction(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Function(cPtr, true);
  }

  public void SetTransferFunction(Function transfer) {
    pdfcorePINVOKE.SoftMask_SetTransferFunction(swigCPtr, Function.getCPtr(transfer));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The chained constructor stores the new pointer as owned before the pending-exception check; if
  /// that check throws, no wrapper reaches the caller.
  /// </summary>
  public SoftMask() : this(pdfcorePINVOKE.new_SoftMask__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null rhs reaches the native copy constructor as a zero handle.
  /// </summary>
  public SoftMask(SoftMask rhs) : this(pdfcorePINVOKE.new_SoftMask__SWIG_1(SoftMask.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
