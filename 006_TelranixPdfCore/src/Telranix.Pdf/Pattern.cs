/*
 * Wraps a native pattern and links it to its underlying PDF object. It exposes tiling settings
 * (paint type, tiling type, bounding box, x and y steps, content) and shading settings (shading
 * and extended graphics state). Every member passes swigCPtr to a pdfcorePINVOKE function and
 * throws what SWIGPendingException.Retrieve returns when Pending is set. Getters that return
 * objects wrap the native pointer in a new owning wrapper, which deletes it when disposed or
 * finalized. Ownership of the pattern itself follows swigCMemOwn, as in the other wrappers.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class Pattern : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Pattern(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Pattern obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Pattern obj) {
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

  ~Pattern() {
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
          pdfcorePINVOKE.delete_Pattern(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Object here resolves to this namespace's own type, not System.Object, which is why it offers
  /// getCPtr and an (IntPtr, bool) constructor. A zero pointer from native becomes null; otherwise
  /// the new Pattern owns the result.
  /// </summary>
  public static Pattern CreateFromPdfObject(Object object_) {
    IntPtr cPtr = pdfcorePINVOKE.Pattern_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Pattern(cPtr, true);
  }

  /// <summary>
  /// Each call builds a separate Object wrapper that owns the pointer it received.
  /// </summary>
  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Pattern_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public PDEPatternType GetPatternType() {
    PDEPatternType ret = (PDEPatternType)pdfcorePINVOKE.Pattern_GetPatternType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the pointer-returning getters, this one makes no zero check. A Matrix wrapper is always
  /// built and owns whatever the native call returned.
  /// </summary>
  public Matrix GetMatrix() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Pattern_GetMatrix(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle is passed, and matrix's ownership flag is left unchanged. The caller's wrapper
  /// therefore keeps its own delete duty.
  /// </summary>
  public void SetMatrix(Matrix matrix) {
    pdfcorePINVOKE.Pattern_SetMatrix(swigCPtr, Matrix.getCPtr(matrix));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDETilingPatternPaintType GetTilingPaintType() {
    PDETilingPatternPaintType ret = (PDETilingPatternPaintType)pdfcorePINVOKE.Pattern_GetTilingPaintType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTilingPaintType(PDETilingPatternPaintType paintType) {
    // The enum is sent as an int, and the matching getter casts the returned int back without
    // validation.
    pdfcorePINVOKE.Pattern_SetTilingPaintType(swigCPtr, (int)paintType);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDETilingPatternTilingType GetTilingType() {
    PDETilingPatternTilingType ret = (PDETilingPatternTilingType)pdfcorePINVOKE.Pattern_GetTilingType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTilingType(PDETilingPatternTilingType tilingType) {
    pdfcorePINVOKE.Pattern_SetTilingType(swigCPtr, (int)tilingType);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDRectF GetTilingBBox() {
    // As with GetMatrix, the result is always wrapped and never null.
    PDRectF ret = new PDRectF(pdfcorePINVOKE.Pattern_GetTilingBBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTilingBBox(PDRectF bbox) {
    pdfcorePINVOKE.Pattern_SetTilingBBox(swigCPtr, PDRectF.getCPtr(bbox));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetTilingXStep() {
    float ret = pdfcorePINVOKE.Pattern_GetTilingXStep(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTilingXStep(float xstep) {
    // Step values are plain floats forwarded unchanged; zero or negative values are not rejected
    // here.
    pdfcorePINVOKE.Pattern_SetTilingXStep(swigCPtr, xstep);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetTilingYStep() {
    float ret = pdfcorePINVOKE.Pattern_GetTilingYStep(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTilingYStep(float ystep) {
    pdfcorePINVOKE.Pattern_SetTilingYStep(swigCPtr, ystep);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Content GetTilingContent() {
    // A zero pointer gives null; any other value gives an owning Content wrapper. GetShading and
    // GetShadingExtGState follow the same rule.
    IntPtr cPtr = pdfcorePINVOKE.Pattern_GetTilingContent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Content(cPtr, true);
  }

  public Shading GetShading() {
    IntPtr cPtr = pdfcorePINVOKE.Pattern_GetShading(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Shading(cPtr, true);
  }

  public void SetShading(Shading shading) {
    // shading's managed wrapper keeps its ownership, since swigRelease is not called.
    pdfcorePINVOKE.Pattern_SetShading(swigCPtr, Shading.getCPtr(shading));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public GState GetShadingExtGState() {
    IntPtr cPtr = pdfcorePINVOKE.Pattern_GetShadingExtGState(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new GState(cPtr, true);
  }

  public void SetShadingExtGState(GState extGState) {
    pdfcorePINVOKE.Pattern_SetShadingExtGState(swigCPtr, GState.getCPtr(extGState));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Allocates through new_Pattern__SWIG_0 and owns the returned pointer.
  /// </summary>
  public Pattern() : this(pdfcorePINVOKE.new_Pattern__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes rhs's handle to new_Pattern__SWIG_1 and owns the pointer returned. A null rhs goes
  /// through as a zero handle, because getCPtr maps null to IntPtr.Zero.
  /// </summary>
  public Pattern(Pattern rhs) : this(pdfcorePINVOKE.new_Pattern__SWIG_1(Pattern.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
