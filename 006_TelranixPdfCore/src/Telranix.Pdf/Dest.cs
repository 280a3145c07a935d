/*
 * Wraps a native destination built from a PDF object. It exposes the destination's type, its page
 * index and its numeric parameters as a float array, and gives back the underlying PDF object.
 * Each native call is followed by a rethrow of any pending exception. Pointer results come back as
 * null or as new owning wrappers.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Dest : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Dest(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Dest obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Null input yields a zero handle instead of an exception, so internal callers can forward a
  /// Dest that may be absent.
  /// </summary>
  internal static HandleRef swigRelease(Dest obj) {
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

  ~Dest() {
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
          pdfcorePINVOKE.delete_Dest(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static Dest CreateFromPdfObject(Object object_) {
    // A null object_ goes in as a zero handle. When the native side returns a zero pointer, null
    // is returned.
    IntPtr cPtr = pdfcorePINVOKE.Dest_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
  }

  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Dest_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public PDDestType GetDestType() {
    // The native int is cast to PDDestType as it is.
    PDDestType ret = (PDDestType)pdfcorePINVOKE.Dest_GetDestType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPageIndex() {
    uint ret = pdfcorePINVOKE.Dest_GetPageIndex(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float[] GetParams() {
    // The native float buffer is converted to a managed array by the same helper that
    // Color.GetComponents uses.
    IntPtr cPtr = pdfcorePINVOKE.Dest_GetParams(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    float[] ret = pdfcorePINVOKE.SWIG_vector_floats_out_to_array(cPtr);
    return ret;
  }

  public Dest() : this(pdfcorePINVOKE.new_Dest__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new wrapper owns its native copy independently of the rhs wrapper.
  /// </summary>
  public Dest(Dest rhs) : this(pdfcorePINVOKE.new_Dest__SWIG_1(Dest.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
