/*
 * Wraps one native graphics-state object behind a disposable .NET class, so callers can read and
 * set its fill and stroke colours, line style, blend, soft-mask, alpha, overprint and flatness
 * settings. Each getter or setter forwards `swigCPtr` to a matching `pdfcorePINVOKE` function.
 * After each call it checks `SWIGPendingException` and rethrows any error recorded during that
 * call. Getters that return objects wrap the returned pointer in a new wrapper that owns it.
 * `Dispose`, or the finalizer, deletes the native object once, and only when this wrapper owns it.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class GState : IDisposable {
  /// <summary>
  /// Native object handle; `HandleRef` keeps this wrapper reachable while a native call runs. It is
  /// reset to a zero handle once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; false for borrowed pointers
  /// or after ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. `cMemoryOwn` decides whether disposing this wrapper deletes
  /// the native object.
  /// </summary>
  internal GState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so setters and the copy constructor can pass null
  /// through as a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(GState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to another owner: the wrapper stops owning it and is disposed, and
  /// the still-live pointer is returned. A null argument yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(GState obj) {
    if (obj != null) {
      // A borrowed pointer cannot be handed over, because this wrapper never had the right to
      // delete it.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // The flag is cleared before `Dispose`, so `Dispose` only drops the handle and leaves the
      // native object alive for the receiver of `ptr`.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~GState() {
    // The finalizer path still deletes an owned native object if `Dispose` was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the native side is already released, so the finalizer would have
    // nothing left to do.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // `Dispose` can run from user code and from the finalizer thread. The lock plus the
    // zero-handle check make the delete happen at most once, and a second call does nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so no later pass through this block can delete
          // the same object twice.
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_GState(swigCPtr);
        }
        // Once disposed, any later method call passes a zero handle to the native side.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Returns null rather than a wrapper when the native side yields a zero pointer; a non-null
  /// result owns its native object.
  /// </summary>
  public static GState Create() {
    IntPtr cPtr = pdfcorePINVOKE.GState_Create();
    // Native errors are recorded rather than thrown across the boundary; this check turns a
    // pending one into a .NET exception before any result is used.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new GState(cPtr, true);
  }

  /// <summary>
  /// The result is a separate owned wrapper, so disposing it does not affect this object and vice
  /// versa.
  /// </summary>
  public GState Copy() {
    IntPtr cPtr = pdfcorePINVOKE.GState_Copy(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new GState(cPtr, true);
  }

  public Color GetFillColor() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetFillColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The returned `Color` owns the pointer it wraps, so the caller should dispose it; a zero
    // pointer gives null.
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public ColorSpace GetFillColorSpace() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetFillColorSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public float[] GetFillColorComponents() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetFillColorComponents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The native float vector is turned into a managed `float[]` by a helper before it is
    // returned.
    return pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
  }

  public Pattern GetFillColorPattern() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetFillColorPattern(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Null when the native side reports no pattern, that is, a zero pointer.
    return (cPtr == IntPtr.Zero) ? null : new Pattern(cPtr, true);
  }

  public void SetFillColor(Color color) {
    // A null `color` reaches the native side as a zero pointer via `Color.getCPtr`.
    pdfcorePINVOKE.GState_SetFillColor(swigCPtr, Color.getCPtr(color));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFillColorSpace(ColorSpace colorSpace) {
    pdfcorePINVOKE.GState_SetFillColorSpace(swigCPtr, ColorSpace.getCPtr(colorSpace));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFillColorComponents(float[] components) {
    // The managed array is converted by `SWIG_csharp_floats_to_c` before the native call.
    pdfcorePINVOKE.GState_SetFillColorComponents__SWIG_0(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(components));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the one-argument overload, plus a pattern; a null `pattern` is passed as a zero
  /// pointer.
  /// </summary>
  public void SetFillColorComponents(float[] components, Pattern pattern) {
    pdfcorePINVOKE.GState_SetFillColorComponents__SWIG_1(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(components), Pattern.getCPtr(pattern));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFillColorValue(uint colorValue) {
    // The raw 32-bit value is forwarded unchanged; no packing or validation happens on this side.
    pdfcorePINVOKE.GState_SetFillColorValue(swigCPtr, colorValue);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The stroke accessors below mirror the fill accessors above, with the same null and ownership
  /// rules.
  /// </summary>
  public Color GetStrokeColor() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetStrokeColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public ColorSpace GetStrokeColorSpace() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetStrokeColorSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public float[] GetStrokeColorComponents() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetStrokeColorComponents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
  }

  public Pattern GetStrokeColorPattern() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetStrokeColorPattern(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Pattern(cPtr, true);
  }

  public void SetStrokeColor(Color color) {
    pdfcorePINVOKE.GState_SetStrokeColor(swigCPtr, Color.getCPtr(color));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStrokeColorSpace(ColorSpace colorSpace) {
    pdfcorePINVOKE.GState_SetStrokeColorSpace(swigCPtr, ColorSpace.getCPtr(colorSpace));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStrokeColorComponents(float[] components) {
    pdfcorePINVOKE.GState_SetStrokeColorComponents__SWIG_0(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(components));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStrokeColorComponents(float[] components, Pattern pattern) {
    pdfcorePINVOKE.GState_SetStrokeColorComponents__SWIG_1(swigCPtr, pdfcorePINVOKE.SWIG_csharp_floats_to_c(components), Pattern.getCPtr(pattern));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetStrokeColorValue(uint colorValue) {
    pdfcorePINVOKE.GState_SetStrokeColorValue(swigCPtr, colorValue);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Plain values such as this float cross the boundary directly, with no wrapper or ownership
  /// involved.
  /// </summary>
  public float GetLineWidth() {
    float ret = pdfcorePINVOKE.GState_GetLineWidth(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineWidth(float lineWidth) {
    pdfcorePINVOKE.GState_SetLineWidth(swigCPtr, lineWidth);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDELineCap GetLineCap() {
    // The native int is cast to the enum; C# does not check the range, so an unknown native value
    // becomes an unnamed enum value instead of an error.
    PDELineCap ret = (PDELineCap)pdfcorePINVOKE.GState_GetLineCap(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineCap(PDELineCap lineCap) {
    // The enum is sent as its underlying int.
    pdfcorePINVOKE.GState_SetLineCap(swigCPtr, (int)lineCap);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDELineJoin GetLineJoin() {
    PDELineJoin ret = (PDELineJoin)pdfcorePINVOKE.GState_GetLineJoin(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLineJoin(PDELineJoin lineJoin) {
    pdfcorePINVOKE.GState_SetLineJoin(swigCPtr, (int)lineJoin);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetMiterLimit() {
    float ret = pdfcorePINVOKE.GState_GetMiterLimit(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMiterLimit(float miterLimit) {
    pdfcorePINVOKE.GState_SetMiterLimit(swigCPtr, miterLimit);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDEDash GetDash() {
    // Unlike the pointer getters above, there is no zero-pointer check here, so this getter never
    // returns null; the `PDEDash` owns whatever it wraps.
    PDEDash ret = new PDEDash(pdfcorePINVOKE.GState_GetDash(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDash(PDEDash dash) {
    pdfcorePINVOKE.GState_SetDash(swigCPtr, PDEDash.getCPtr(dash));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The rendering intent is converted between enum and int in the same way as line cap and join.
  /// </summary>
  public PDERenderingIntent GetIntent() {
    PDERenderingIntent ret = (PDERenderingIntent)pdfcorePINVOKE.GState_GetIntent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIntent(PDERenderingIntent intent) {
    pdfcorePINVOKE.GState_SetIntent(swigCPtr, (int)intent);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Booleans go straight through the interop call with no wrapping.
  /// </summary>
  public bool GetStrokeAdjustment() {
    bool ret = pdfcorePINVOKE.GState_GetStrokeAdjustment(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStrokeAdjustment(bool adjustStrokes) {
    pdfcorePINVOKE.GState_SetStrokeAdjustment(swigCPtr, adjustStrokes);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDEBlendMode GetBlendMode() {
    PDEBlendMode ret = (PDEBlendMode)pdfcorePINVOKE.GState_GetBlendMode(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlendMode(PDEBlendMode blendMode) {
    pdfcorePINVOKE.GState_SetBlendMode(swigCPtr, (int)blendMode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same rules as the pattern getters: an owned wrapper, or null for a zero pointer.
  /// </summary>
  public SoftMask GetSoftMask() {
    IntPtr cPtr = pdfcorePINVOKE.GState_GetSoftMask(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new SoftMask(cPtr, true);
  }

  public void SetSoftMask(SoftMask softMask) {
    pdfcorePINVOKE.GState_SetSoftMask(swigCPtr, SoftMask.getCPtr(softMask));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Matrix GetSoftMaskMatrix() {
    // Built like `GetDash`: always a new owned `Matrix`, with no null result.
    Matrix ret = new Matrix(pdfcorePINVOKE.GState_GetSoftMaskMatrix(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoftMaskMatrix(Matrix softMaskMatrix) {
    pdfcorePINVOKE.GState_SetSoftMaskMatrix(swigCPtr, Matrix.getCPtr(softMaskMatrix));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFillAlpha() {
    float ret = pdfcorePINVOKE.GState_GetFillAlpha(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFillAlpha(float fillAlpha) {
    pdfcorePINVOKE.GState_SetFillAlpha(swigCPtr, fillAlpha);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetStrokeAlpha() {
    float ret = pdfcorePINVOKE.GState_GetStrokeAlpha(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStrokeAlpha(float strokeAlpha) {
    pdfcorePINVOKE.GState_SetStrokeAlpha(swigCPtr, strokeAlpha);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetAlphaIsShape() {
    bool ret = pdfcorePINVOKE.GState_GetAlphaIsShape(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAlphaIsShape(bool alphaIsShape) {
    pdfcorePINVOKE.GState_SetAlphaIsShape(swigCPtr, alphaIsShape);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetFillOverprint() {
    bool ret = pdfcorePINVOKE.GState_GetFillOverprint(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFillOverprint(bool fillOverprint) {
    pdfcorePINVOKE.GState_SetFillOverprint(swigCPtr, fillOverprint);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool GetStrokeOverprint() {
    bool ret = pdfcorePINVOKE.GState_GetStrokeOverprint(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStrokeOverprint(bool strokeOverprint) {
    pdfcorePINVOKE.GState_SetStrokeOverprint(swigCPtr, strokeOverprint);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overprint mode is a bare int rather than an enum, and it is forwarded in both directions
  /// without range checks.
  /// </summary>
  public int GetOverprintMode() {
    int ret = pdfcorePINVOKE.GState_GetOverprintMode(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOverprintMode(int overprintMode) {
    pdfcorePINVOKE.GState_SetOverprintMode(swigCPtr, overprintMode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFlatness() {
    float ret = pdfcorePINVOKE.GState_GetFlatness(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFlatness(float flatness) {
    pdfcorePINVOKE.GState_SetFlatness(swigCPtr, flatness);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetSmoothness() {
    float ret = pdfcorePINVOKE.GState_GetSmoothness(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSmoothness(float smoothness) {
    pdfcorePINVOKE.GState_SetSmoothness(swigCPtr, smoothness);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only in this class; no setter for these flags appears here.
  /// </summary>
  public uint GetChangeFlags() {
    uint ret = pdfcorePINVOKE.GState_GetChangeFlags(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike `Create`, a constructor cannot yield null, so a zero native pointer would still be
  /// wrapped here.
  /// </summary>
  public GState() : this(pdfcorePINVOKE.new_GState__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies `rhs` on the native side into a new owned object; a null `rhs` is passed as a zero
  /// handle.
  /// </summary>
  public GState(GState rhs) : this(pdfcorePINVOKE.new_GState__SWIG_1(GState.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
