namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDEFontMetrics : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDEFontMetrics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper alive during each native call that receives swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDEFontMetrics obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A wrapper created with cMemoryOwn false cannot give ownership away and throws
  /// ApplicationException. Passing null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PDEFontMetrics obj) {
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
  /// Runs only if Dispose was never called. It deletes the record if the wrapper still owns it and
  /// then zeroes the handle.
  /// </summary>
  ~PDEFontMetrics() {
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
          pdfcorePINVOKE.delete_PDEFontMetrics(swigCPtr);
        }
        // Once the handle is zeroed, any further property access sends IntPtr.Zero to the native
        // calls.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint flags { 
    set {
      // flags travels as a uint, so any value from 0 to 4294967295 is passed with no sign
      // conversion.
      pdfcorePINVOKE.PDEFontMetrics_flags_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdfcorePINVOKE.PDEFontMetrics_flags_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public PDRectF fontBBox { 
    set {
      // Assigning a PDRectF passes its handle, and getCPtr turns a null box into a zero handle.
      pdfcorePINVOKE.PDEFontMetrics_fontBBox_set(swigCPtr, PDRectF.getCPtr(value));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = pdfcorePINVOKE.PDEFontMetrics_fontBBox_get(swigCPtr);
      // Each read builds a new non-owning PDRectF over the native box, so disposing it leaves the
      // font metrics record intact. The result is null when the native call returns a zero
      // pointer.
      PDRectF ret = (cPtr == IntPtr.Zero) ? null : new PDRectF(cPtr, false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short missingWidth { 
    set {
      // The short fields accept only -32768 to 32767. A larger int needs a cast by the caller, and
      // an unchecked cast wraps around, so (short)40000 becomes -25536.
      pdfcorePINVOKE.PDEFontMetrics_missingWidth_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_missingWidth_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short stemV { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_stemV_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_stemV_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short stemH { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_stemH_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_stemH_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short capHeight { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_capHeight_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_capHeight_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short xHeight { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_xHeight_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_xHeight_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short ascent { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_ascent_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_ascent_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short descent { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_descent_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_descent_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short leading { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_leading_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_leading_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short maxWidth { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_maxWidth_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_maxWidth_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short avgWidth { 
    set {
      pdfcorePINVOKE.PDEFontMetrics_avgWidth_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_avgWidth_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  public short italicAngle { 
    set {
      // italicAngle is a short like the other metrics, so fractional angles cannot be stored. A
      // cast such as (short)-12.5f truncates toward zero, giving -12.
      pdfcorePINVOKE.PDEFontMetrics_italicAngle_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      short ret = pdfcorePINVOKE.PDEFontMetrics_italicAngle_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }
  
  /// <summary>
  /// Creates and owns a new native record, so this wrapper must be disposed or finalized for that
  /// record to be deleted.
  /// </summary>
  public PDEFontMetrics() : this(pdfcorePINVOKE.new_PDEFontMetrics(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
