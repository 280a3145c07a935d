/*
 * Wraps a native content object that holds an indexed list of elements. It offers calls to create
 * an empty one, count its elements, fetch one by index, insert at an index, append, and remove by
 * index. Elements are passed in as handles only, so the caller's Element wrapper keeps ownership
 * after insertion. Each element fetched comes back in a new owning wrapper. Any error raised
 * natively is rethrown from the pending exception after each call.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Content : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Content(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Content obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(Content obj) {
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

  /// <summary>
  /// Runs only when Dispose wasn't called, and passes false. The shared Dispose path still deletes
  /// the native object if this wrapper owns it.
  /// </summary>
  ~Content() {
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
          pdfcorePINVOKE.delete_Content(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Content Create() {
    IntPtr cPtr = pdfcorePINVOKE.Content_Create();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Content(cPtr, true);
  }

  public uint GetNumElements() {
    uint ret = pdfcorePINVOKE.Content_GetNumElements(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Element GetElement(uint index) {
    // A zero pointer yields null. Otherwise the wrapper owns the pointer, so fetching the same
    // index twice gives two objects, each to be disposed.
    IntPtr cPtr = pdfcorePINVOKE.Content_GetElement(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  public void InsertElement(uint index, Element element) {
    // The index is a uint, so a negative position can't be expressed. A null element is passed as
    // a zero handle.
    pdfcorePINVOKE.Content_InsertElement(swigCPtr, index, Element.getCPtr(element));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendElement(Element element) {
    pdfcorePINVOKE.Content_AppendElement(swigCPtr, Element.getCPtr(element));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveElement(uint index) {
    pdfcorePINVOKE.Content_RemoveElement(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Content() : this(pdfcorePINVOKE.new_Content__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The source's handle is passed to the native copy function, and the new wrapper owns the
  /// result. Disposing the copy leaves the rhs wrapper untouched.
  /// </summary>
  public Content(Content rhs) : this(pdfcorePINVOKE.new_Content__SWIG_1(Content.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
