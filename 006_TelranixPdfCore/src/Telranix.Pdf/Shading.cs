/*
 * Wraps a native shading linked to a PDF object. A shading can be created from that object, and
 * its type, color space and bounding box can be read back. Its bounding box and anti-alias flag
 * can also be changed. Object here is not System.Object, since it supplies getCPtr and a pointer
 * constructor. The factory and the object-returning getters wrap each native result in a new
 * wrapper that owns it, and they turn a zero native pointer into null.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class Shading : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Shading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Shading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Shading obj) {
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

  ~Shading() {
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
          pdfcorePINVOKE.delete_Shading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns null, not an exception, when native code yields no shading for object_; a pending
  /// native exception is still thrown first.
  /// </summary>
  public static Shading CreateFromPdfObject(Object object_) {
    IntPtr cPtr = pdfcorePINVOKE.Shading_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Shading(cPtr, true);
  }

  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Shading_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The returned Object owns its native pointer, so disposing it is separate from disposing this
    // shading.
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public PDEShadingType GetShadingType() {
    // The native integer is cast straight to PDEShadingType, so a value outside the enum still
    // comes through as that number.
    PDEShadingType ret = (PDEShadingType)pdfcorePINVOKE.Shading_GetShadingType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpace GetColorSpace() {
    IntPtr cPtr = pdfcorePINVOKE.Shading_GetColorSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public PDRectF GetBBox() {
    // Unlike the pointer getters, this result is never checked for zero and is always wrapped as
    // an owned PDRectF.
    PDRectF ret = new PDRectF(pdfcorePINVOKE.Shading_GetBBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBBox(PDRectF bbox) {
    // Passes the rectangle by handle; a null bbox becomes a zero handle through getCPtr.
    pdfcorePINVOKE.Shading_SetBBox(swigCPtr, PDRectF.getCPtr(bbox));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetAntiAlias() {
    bool ret = pdfcorePINVOKE.Shading_GetAntiAlias(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAntiAlias(bool antiAlias) {
    pdfcorePINVOKE.Shading_SetAntiAlias(swigCPtr, antiAlias);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates a default native shading owned by this wrapper.
  /// </summary>
  public Shading() : this(pdfcorePINVOKE.new_Shading__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native shading from rhs, owned separately by this wrapper.
  /// </summary>
  public Shading(Shading rhs) : this(pdfcorePINVOKE.new_Shading__SWIG_1(Shading.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
