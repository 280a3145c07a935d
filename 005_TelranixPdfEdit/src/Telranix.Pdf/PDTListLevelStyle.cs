/*
 * Wraps a native record that describes how one list level is labelled: a label type, a symbol
 * character and a bullet font. Reads and writes go straight to pdftexteditPINVOKE accessors, each
 * followed by a pending-exception check. The object either owns its native record, when built by
 * the public constructor, or only views one, as when PDTListAttrs.style returns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class PDTListLevelStyle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDTListLevelStyle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDTListLevelStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws when this wrapper is not the owner. Otherwise it clears ownership before Dispose, so
  /// the record survives, and returns the handle for the caller to manage.
  /// </summary>
  internal static HandleRef swigRelease(PDTListLevelStyle obj) {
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

  ~PDTListLevelStyle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, together with the flag being cleared before delete_PDTListLevelStyle, means this
  /// wrapper deletes its record at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_PDTListLevelStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDTListLabelType type {
    set {
      pdftexteditPINVOKE.PDTListLevelStyle_type_set(swigCPtr, (int)value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDTListLabelType ret = (PDTListLabelType)pdftexteditPINVOKE.PDTListLevelStyle_type_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public char symbol {
    set {
      // symbol passes one managed char per call; this class does no conversion.
      pdftexteditPINVOKE.PDTListLevelStyle_symbol_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      char ret = pdftexteditPINVOKE.PDTListLevelStyle_symbol_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDFontInfo bulletFont {
    set {
      pdftexteditPINVOKE.PDTListLevelStyle_bulletFont_set(swigCPtr, PDFontInfo.getCPtr(value));
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Returns a non-owning PDFontInfo, or null when the native pointer is zero.
      IntPtr cPtr = pdftexteditPINVOKE.PDTListLevelStyle_bulletFont_get(swigCPtr);
      PDFontInfo ret = (cPtr == IntPtr.Zero) ? null : new PDFontInfo(cPtr, false);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Public construction always owns the new native record.
  /// </summary>
  public PDTListLevelStyle() : this(pdftexteditPINVOKE.new_PDTListLevelStyle(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
