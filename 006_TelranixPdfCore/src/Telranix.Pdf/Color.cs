/*
 * Wraps a native color value. Static factories build one from a color space with components and a
 * pattern, from a gray level, from RGB levels, or from a uint value. Instance methods read those
 * parts back or convert the color for a given rendering intent. Every native call is followed by a
 * check that rethrows any exception the native side left pending. Each wrapper returned by a
 * factory or getter owns its native pointer and frees it on Dispose or finalization, so callers
 * should dispose those results as well.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Color : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The HandleRef keeps this wrapper reachable while a native call that receives the handle is
  /// running, so the finalizer can't free the pointer in the middle of that call.
  /// </summary>
  internal Color(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Color obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Color obj) {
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

  ~Color() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle test make repeated calls, and a race between Dispose and the
  /// finalizer, harmless. The first call deletes the native object only if it is owned, and it
  /// zeroes the handle in either case, so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Color(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Color Create(ColorSpace colorSpace, float[] components, Pattern pattern) {
    // The components array is converted to a native float buffer. A null pattern or color space is
    // passed as a zero handle.
    IntPtr cPtr = pdfcorePINVOKE.Color_Create(ColorSpace.getCPtr(colorSpace), pdfcorePINVOKE.SWIG_csharp_floats_to_c(components), Pattern.getCPtr(pattern));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer from the native side becomes null rather than an exception, so callers must
    // check the result.
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public static Color CreateGray(float gray) {
    IntPtr cPtr = pdfcorePINVOKE.Color_CreateGray(gray);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public static Color CreateRGB(float red, float green, float blue) {
    IntPtr cPtr = pdfcorePINVOKE.Color_CreateRGB(red, green, blue);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public static Color CreateFromValue(uint value) {
    IntPtr cPtr = pdfcorePINVOKE.Color_CreateFromValue(value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Color(cPtr, true);
  }

  public ColorSpace GetColorSpace() {
    IntPtr cPtr = pdfcorePINVOKE.Color_GetColorSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Each call wraps the returned pointer in a new owning ColorSpace. Repeated calls therefore
    // produce separate objects, and each one needs disposing.
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public float[] GetComponents() {
    IntPtr cPtr = pdfcorePINVOKE.Color_GetComponents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    float[] ret = pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
    return ret;
  }

  public Pattern GetPattern() {
    IntPtr cPtr = pdfcorePINVOKE.Color_GetPattern(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Pattern(cPtr, true);
  }

  public uint ToRGB(PDERenderingIntent intent) {
    // The rendering intent enum is passed to the native side as its int value.
    uint ret = pdfcorePINVOKE.Color_ToRGB(swigCPtr, (int)intent);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ToARGB(float opacity, PDERenderingIntent intent) {
    uint ret = pdfcorePINVOKE.Color_ToARGB(swigCPtr, opacity, (int)intent);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Color() : this(pdfcorePINVOKE.new_Color__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Color(Color rhs) : this(pdfcorePINVOKE.new_Color__SWIG_1(Color.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
