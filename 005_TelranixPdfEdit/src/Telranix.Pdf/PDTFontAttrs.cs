/*
 * Wraps a native font-attribute record in a managed object and forwards each property read and
 * write to a matching pdftexteditPINVOKE entry point. Each instance holds a handle to the native
 * record and a flag that says whether it must delete that record. The public constructor creates
 * and owns a new record, while the internal constructor wraps a pointer obtained elsewhere, either
 * owned or not. After each native call, the accessor checks
 * pdftexteditPINVOKE.SWIGPendingException and rethrows any error the native side recorded. Dispose
 * or the finalizer frees an owned record at most once and then zeroes the handle.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class PDTFontAttrs : IDisposable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, which keeps the wrapper reachable during each
  /// P/Invoke call that receives it; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper is responsible for deleting the native record. False for wrappers built
  /// with cMemoryOwn false, such as those that property getters return.
  /// </summary>
  protected bool swigCMemOwn;

  internal PDTFontAttrs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this record to native code; a null object maps to a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(PDTFontAttrs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native record to the caller. It throws if this wrapper does not own the
  /// record. Otherwise it clears the flag, so the following Dispose only zeroes the handle without
  /// deleting, and returns the handle captured beforehand. A null object yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PDTFontAttrs obj) {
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
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~PDTFontAttrs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock on this instance, deletes the native record only when the handle is non-zero and
  /// owned. The flag is cleared before the delete and the handle is zeroed afterwards, so a second
  /// call, from Dispose or from the finalizer, does nothing. The disposing argument is not
  /// consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_PDTFontAttrs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDFontInfo info {
    set {
      // Sends the value's handle to native code; a null value is sent as a zero handle.
      pdftexteditPINVOKE.PDTFontAttrs_info_set(swigCPtr, PDFontInfo.getCPtr(value));
      // Every accessor follows its native call with this check, which turns an error recorded by
      // the native layer into a thrown managed exception.
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Builds a non-owning PDFontInfo over the returned pointer, or returns null for a zero
      // pointer. Disposing that wrapper frees nothing.
      IntPtr cPtr = pdftexteditPINVOKE.PDTFontAttrs_info_get(swigCPtr);
      PDFontInfo ret = (cPtr == IntPtr.Zero) ? null : new PDFontInfo(cPtr, false);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float size {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_size_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTFontAttrs_size_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint color {
    set {
      // color, highlight, strikeout and underline pass through as raw uint values; this class
      // applies no interpretation or range check to them.
      pdftexteditPINVOKE.PDTFontAttrs_color_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdftexteditPINVOKE.PDTFontAttrs_color_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDTEscapement escapement {
    set {
      // The enum crosses the boundary as its int value. The getter casts back without checking, so
      // an int outside the declared members still comes back as a PDTEscapement.
      pdftexteditPINVOKE.PDTFontAttrs_escapement_set(swigCPtr, (int)value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDTEscapement ret = (PDTEscapement)pdftexteditPINVOKE.PDTFontAttrs_escapement_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float charSpacing {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_charSpacing_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTFontAttrs_charSpacing_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public float horzScaling {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_horzScaling_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      float ret = pdftexteditPINVOKE.PDTFontAttrs_horzScaling_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint highlight {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_highlight_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdftexteditPINVOKE.PDTFontAttrs_highlight_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint strikeout {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_strikeout_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdftexteditPINVOKE.PDTFontAttrs_strikeout_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public uint underline {
    set {
      pdftexteditPINVOKE.PDTFontAttrs_underline_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdftexteditPINVOKE.PDTFontAttrs_underline_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native record and owns it, so Dispose or the finalizer deletes it. A pending
  /// native error is thrown here, after the internal constructor has already stored the pointer.
  /// </summary>
  public PDTFontAttrs() : this(pdftexteditPINVOKE.new_PDTFontAttrs(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
