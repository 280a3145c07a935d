/*
 * Exposes a native list-attribute record to managed code: the item type and nesting level as plain
 * values, plus nested level-style and font-attribute records reached through their own wrapper
 * classes. Lifetime handling follows the same pattern as PDTFontAttrs: a handle plus an ownership
 * flag, deletion through delete_PDTListAttrs only when owned, and a rethrow of any
 * pdftexteditPINVOKE.SWIGPendingException after each native call.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class PDTListAttrs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDTListAttrs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDTListAttrs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership out of this wrapper. It throws for a non-owning wrapper. Otherwise it
  /// returns the original handle and leaves this wrapper disposed, holding a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PDTListAttrs obj) {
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

  ~PDTListAttrs() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Repeat calls are harmless: the zero-handle test skips them, and a non-owning wrapper only
  /// forgets its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_PDTListAttrs(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PDTListItemType type {
    set {
      pdftexteditPINVOKE.PDTListAttrs_type_set(swigCPtr, (int)value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDTListItemType ret = (PDTListItemType)pdftexteditPINVOKE.PDTListAttrs_type_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int level {
    set {
      // The managed side applies no range check to level.
      pdftexteditPINVOKE.PDTListAttrs_level_set(swigCPtr, value);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdftexteditPINVOKE.PDTListAttrs_level_get(swigCPtr);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDTListLevelStyle style {
    set {
      // Sends the style's handle to native code, with null becoming a zero handle; the managed
      // style object's ownership flag is left unchanged.
      pdftexteditPINVOKE.PDTListAttrs_style_set(swigCPtr, PDTListLevelStyle.getCPtr(value));
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // The returned style wrapper does not own its pointer, so disposing it leaves this list
      // record intact.
      IntPtr cPtr = pdftexteditPINVOKE.PDTListAttrs_style_get(swigCPtr);
      PDTListLevelStyle ret = (cPtr == IntPtr.Zero) ? null : new PDTListLevelStyle(cPtr, false);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public PDTFontAttrs fontAttrs {
    set {
      pdftexteditPINVOKE.PDTListAttrs_fontAttrs_set(swigCPtr, PDTFontAttrs.getCPtr(value));
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Each read builds a new non-owning PDTFontAttrs and never returns a cached managed object,
      // so comparing two reads by reference tells nothing.
      IntPtr cPtr = pdftexteditPINVOKE.PDTListAttrs_fontAttrs_get(swigCPtr);
      PDTFontAttrs ret = (cPtr == IntPtr.Zero) ? null : new PDTFontAttrs(cPtr, false);
      if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a new native list record.
  /// </summary>
  public PDTListAttrs() : this(pdftexteditPINVOKE.new_PDTListAttrs(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
