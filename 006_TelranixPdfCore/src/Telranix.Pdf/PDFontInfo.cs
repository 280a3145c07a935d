/*
 * Exposes two fields of a native font record, family and style, as properties that call
 * pdfcorePINVOKE accessors. After each call the pending-exception slot is checked, and any stored
 * exception is thrown, so errors surface in the calling C# code. Instances made with the public
 * constructor own the native record.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDFontInfo : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDFontInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDFontInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PDFontInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDFontInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string family {
    set {
      pdfcorePINVOKE.PDFontInfo_family_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = pdfcorePINVOKE.PDFontInfo_family_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Crosses the boundary as an int: the setter casts the enum down and the getter casts back, so
  /// values without a name in PDFontStyle pass through unchanged.
  /// </summary>
  public PDFontStyle style {
    set {
      pdfcorePINVOKE.PDFontInfo_style_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDFontStyle ret = (PDFontStyle)pdfcorePINVOKE.PDFontInfo_style_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Passes true for ownership, so Dispose deletes the record; the exception check runs only after
  /// the wrapper already exists.
  /// </summary>
  public PDFontInfo() : this(pdfcorePINVOKE.new_PDFontInfo(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
