/*
 * Wraps a native optional-content configuration behind a pointer handle and forwards each
 * operation to pdfcorePINVOKE, rethrowing any exception the native layer left pending after the
 * call. Instances come from the two public constructors, from CreateFromPdfObject, or from the
 * internal pointer constructor, and the ownership flag decides whether Dispose or the finalizer
 * deletes the native object. Group state, lock and order calls take OCGroup wrappers, and a null
 * wrapper goes through as a zero pointer. Inside this namespace, Object names the sibling PDF
 * object wrapper, not System.Object.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class OCConfig : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable while its pointer is inside a native call, so the
  /// finalizer cannot delete the object partway through that call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true means this wrapper deletes the native object on disposal; false leaves
  /// deletion to whoever owns it.
  /// </summary>
  internal OCConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so callers can pass null through to native functions
  /// without a separate check.
  /// </summary>
  internal static HandleRef getCPtr(OCConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared before Dispose, so Dispose only zeroes the
  /// handle and skips the delete, and the saved handle is returned still live. A non-owning wrapper
  /// throws, because its pointer is freed elsewhere.
  /// </summary>
  internal static HandleRef swigRelease(OCConfig obj) {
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

  ~OCConfig() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The flag is cleared before the delete and the handle zeroed after it, so a second Dispose,
    // from user code or the finalizer, finds a zero handle and does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_OCConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A zero pointer from the native side becomes null; otherwise the caller gets an owning wrapper
  /// and should dispose it.
  /// </summary>
  public static OCConfig CreateFromPdfObject(Object object_) {
    IntPtr cPtr = pdfcorePINVOKE.OCConfig_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new OCConfig(cPtr, true);
  }

  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.OCConfig_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void AddOrderEntry(OCGroup ocg) {
    pdfcorePINVOKE.OCConfig_AddOrderEntry(swigCPtr, OCGroup.getCPtr(ocg));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Object GetOrder() {
    IntPtr cPtr = pdfcorePINVOKE.OCConfig_GetOrder(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void SetInitialState(OCGroup ocg, bool state, bool preserveRB) {
    pdfcorePINVOKE.OCConfig_SetInitialState__SWIG_0(swigCPtr, OCGroup.getCPtr(ocg), state, preserveRB);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetInitialState(OCGroup ocg, bool state) {
    pdfcorePINVOKE.OCConfig_SetInitialState__SWIG_1(swigCPtr, OCGroup.getCPtr(ocg), state);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetInitialState(OCGroup ocg) {
    bool ret = pdfcorePINVOKE.OCConfig_GetInitialState(swigCPtr, OCGroup.getCPtr(ocg));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// fixed pins the array for the native call. A null or empty array gives a null pointer, and the
  /// length is 0 for null; three categories give length 3. The pin ends with the block, so the
  /// buffer is valid only during the call.
  /// </summary>
  public void AddAutoState(PDOCUsageEvent event_, OCGroupVector ocgs, PDOCUsageCategory[] categories) {
    unsafe {
      fixed ( PDOCUsageCategory* categories_ptr = categories ) {
        pdfcore.MarshalBuffer pbuffer_categories = new pdfcore.MarshalBuffer((System.IntPtr)categories_ptr, (uint)(categories != null ? categories.Length : 0));
        pdfcorePINVOKE.OCConfig_AddAutoState__SWIG_0(swigCPtr, (int)event_, OCGroupVector.getCPtr(ocgs), pbuffer_categories);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }
    }
  }

  public void AddAutoState(PDOCUsageEvent event_, OCGroupVector ocgs) {
    pdfcorePINVOKE.OCConfig_AddAutoState__SWIG_1(swigCPtr, (int)event_, OCGroupVector.getCPtr(ocgs));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLocked(OCGroup ocg, bool locked) {
    pdfcorePINVOKE.OCConfig_SetLocked(swigCPtr, OCGroup.getCPtr(ocg), locked);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsLocked(OCGroup ocg) {
    bool ret = pdfcorePINVOKE.OCConfig_IsLocked(swigCPtr, OCGroup.getCPtr(ocg));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native object is created and wrapped as owned before the pending-exception check runs in
  /// the body.
  /// </summary>
  public OCConfig() : this(pdfcorePINVOKE.new_OCConfig__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies rhs on the native side into a new owned object; a null rhs passes a zero handle.
  /// </summary>
  public OCConfig(OCConfig rhs) : this(pdfcorePINVOKE.new_OCConfig__SWIG_1(OCConfig.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }
}
}
