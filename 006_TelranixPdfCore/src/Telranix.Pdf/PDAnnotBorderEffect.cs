/*
 * Wraps a native border-effect record holding a style and an intensity. It uses the same ownership
 * scheme as the other wrappers: swigCMemOwn decides whether Dispose passes the handle to
 * delete_PDAnnotBorderEffect. Each accessor checks SWIGPendingException after its native call and
 * throws what Retrieve returns.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class PDAnnotBorderEffect : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDAnnotBorderEffect(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDAnnotBorderEffect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDAnnotBorderEffect obj) {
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

  ~PDAnnotBorderEffect() {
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
          pdfcorePINVOKE.delete_PDAnnotBorderEffect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The enum crosses the boundary as an int. The getter casts it back without checking, so an int
  /// with no named member comes back as that bare numeric value.
  /// </summary>
  public PDAnnotBorderEffectStyle style {
    set {
      pdfcorePINVOKE.PDAnnotBorderEffect_style_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDAnnotBorderEffectStyle ret = (PDAnnotBorderEffectStyle)pdfcorePINVOKE.PDAnnotBorderEffect_style_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// intensity is forwarded unchanged, and no range is checked in this wrapper.
  /// </summary>
  public float intensity {
    set {
      pdfcorePINVOKE.PDAnnotBorderEffect_intensity_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdfcorePINVOKE.PDAnnotBorderEffect_intensity_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The public constructor creates a fresh native object and owns it, so disposing this wrapper
  /// deletes it. It throws if the allocation left a pending error.
  /// </summary>
  public PDAnnotBorderEffect() : this(pdfcorePINVOKE.new_PDAnnotBorderEffect(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
