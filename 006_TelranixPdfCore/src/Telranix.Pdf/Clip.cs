/*
 * Wraps a native clip that keeps an indexed list of elements and reports a bounding box. Elements
 * are read, inserted, appended and removed by uint index, and each read returns a new owning
 * Element wrapper, or null for a zero pointer. Lifetime follows an owned-handle pattern in which
 * delete_Clip runs at most once, on Dispose or finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
public class Clip : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must pass its pointer to delete_Clip.
  /// </summary>
  protected bool swigCMemOwn;

  internal Clip(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Clip obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws unless owned; clears the flag before Dispose so the pointer is returned to the caller
  /// without being deleted.
  /// </summary>
  internal static HandleRef swigRelease(Clip obj) {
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

  ~Clip() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Repeat calls are no-ops once the handle is zero.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Clip(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public RectF GetBBox() {
    // Each call returns a new owning RectF.
    RectF ret = new RectF(pdfcorePINVOKE.Clip_GetBBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumElements() {
    uint ret = pdfcorePINVOKE.Clip_GetNumElements(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call makes a new wrapper, so repeated reads of one index give distinct objects to
  /// dispose.
  /// </summary>
  public Element GetElement(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.Clip_GetElement(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// The element is passed by handle; a null element is sent as a zero pointer.
  /// </summary>
  public void InsertElement(uint index, Element element) {
    pdfcorePINVOKE.Clip_InsertElement(swigCPtr, index, Element.getCPtr(element));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendElement(Element element) {
    pdfcorePINVOKE.Clip_AppendElement(swigCPtr, Element.getCPtr(element));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveElement(uint index) {
    pdfcorePINVOKE.Clip_RemoveElement(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Clip() : this(pdfcorePINVOKE.new_Clip__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rhs is passed by handle; a null rhs is sent as a zero pointer.
  /// </summary>
  public Clip(Clip rhs) : this(pdfcorePINVOKE.new_Clip__SWIG_1(Clip.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
