/*
 * Wraps a native quadrilateral made of four PDPointF corners: topleft, topright, botleft and
 * botright. Setters pass a point's native pointer. Getters build new PDPointF wrappers with
 * ownership false over the pointer native code returns, so disposing them frees nothing. Each
 * access checks for a pending native exception afterwards. The quad itself follows the usual
 * ownership flag: it is deleted on Dispose or finalization only if owned, and can be handed off
 * through swigRelease.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDQuad : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDQuad(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null quad maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(PDQuad obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDQuad obj) {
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

  ~PDQuad() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking on the instance keeps the finalizer and an explicit call from racing to delete the
  /// same native quad.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDQuad(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDPointF topleft {
    set {
      // The point goes over by its native pointer with no ownership transfer. The argument keeps
      // its flag, and its own Dispose still deletes it if it owns its memory.
      pdfcorePINVOKE.PDQuad_topleft_set(swigCPtr, PDPointF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDQuad_topleft_get(swigCPtr);
      // Each call creates a fresh non-owning wrapper, so two reads return distinct objects. A zero
      // pointer yields null.
      PDPointF ret = (cPtr == IntPtr.Zero) ? null : new PDPointF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDPointF topright {
    set {
      pdfcorePINVOKE.PDQuad_topright_set(swigCPtr, PDPointF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDQuad_topright_get(swigCPtr);
      PDPointF ret = (cPtr == IntPtr.Zero) ? null : new PDPointF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDPointF botleft {
    set {
      pdfcorePINVOKE.PDQuad_botleft_set(swigCPtr, PDPointF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDQuad_botleft_get(swigCPtr);
      PDPointF ret = (cPtr == IntPtr.Zero) ? null : new PDPointF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDPointF botright {
    set {
      pdfcorePINVOKE.PDQuad_botright_set(swigCPtr, PDPointF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDQuad_botright_get(swigCPtr);
      PDPointF ret = (cPtr == IntPtr.Zero) ? null : new PDPointF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns the native quad.
  /// </summary>
  public PDQuad() : this(pdfcorePINVOKE.new_PDQuad(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
