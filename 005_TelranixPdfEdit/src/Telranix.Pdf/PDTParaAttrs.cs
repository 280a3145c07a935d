/*
 * Gives managed code read and write access to a native paragraph-attribute record: an alignment
 * enum and four float measures for line spacing, paragraph spacing, first-line indent and indent.
 * Each property passes straight through to a pdftexteditPINVOKE getter or setter and then checks
 * SWIGPendingException, so native errors surface as exceptions in the calling code. Memory follows
 * the ownership flag. The public constructor owns its new record, swigRelease gives that ownership
 * away, and Dispose or the finalizer deletes an owned record once.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class PDTParaAttrs : IDisposable {
  /// <summary>
  /// Handle to the native record, tied to this wrapper so the wrapper stays reachable during each
  /// native call.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDTParaAttrs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDTParaAttrs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// After a successful release, this wrapper holds a zero handle and no ownership; the returned
  /// handle is then the only remaining reference to the record.
  /// </summary>
  internal static HandleRef swigRelease(PDTParaAttrs obj) {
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
  /// Finalizer path: reached only when Dispose was never called, and frees the record if this
  /// wrapper still owns it.
  /// </summary>
  ~PDTParaAttrs() {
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
          pdftexteditPINVOKE.delete_PDTParaAttrs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDTAlignment alignment {
    set {
      // Alignment is sent as its int value and cast back on read without validation.
      pdftexteditPINVOKE.PDTParaAttrs_alignment_set(swigCPtr, (int)value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDTAlignment ret = (PDTAlignment)pdftexteditPINVOKE.PDTParaAttrs_alignment_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float lineSpacing {
    set {
      // The four float properties are forwarded unchanged; this class neither checks nor converts
      // their units or ranges.
      pdftexteditPINVOKE.PDTParaAttrs_lineSpacing_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTParaAttrs_lineSpacing_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float paraSpacing {
    set {
      pdftexteditPINVOKE.PDTParaAttrs_paraSpacing_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTParaAttrs_paraSpacing_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float firstLineIndent {
    set {
      pdftexteditPINVOKE.PDTParaAttrs_firstLineIndent_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTParaAttrs_firstLineIndent_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float indent {
    set {
      pdftexteditPINVOKE.PDTParaAttrs_indent_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTParaAttrs_indent_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates and owns a fresh native paragraph record.
  /// </summary>
  public PDTParaAttrs() : this(pdftexteditPINVOKE.new_PDTParaAttrs(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
