/*
 * Represents a native text block and exposes its geometry, character access and element creation
 * to managed code through pdftexteditPINVOKE. Geometry queries return new owning PointF, SizeF and
 * RectF wrappers on each call. Character queries take a Layout and return owning CharIterator
 * objects, or null when native code returns no pointer. Every call checks SWIGPendingException and
 * rethrows a native error. Instances come from the default or copy constructor, both of which own
 * their native block, or from the internal constructor, whose caller decides ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class TextBlock : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TextBlock(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TextBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership and returns the handle; throws if this wrapper was not the owner.
  /// </summary>
  internal static HandleRef swigRelease(TextBlock obj) {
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

  ~TextBlock() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Deletes the native block only when this wrapper owns it. Both paths zero the handle, so any
  /// later disposal does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_TextBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// TextBlock_Equals decides equality from the two native handles, and a null argument is sent as
  /// a zero handle. Because this is an overload taking TextBlock, it is chosen only where the
  /// argument's static type is TextBlock.
  /// </summary>
  public bool Equals(TextBlock that) {
    bool ret = pdftexteditPINVOKE.TextBlock_Equals(swigCPtr, TextBlock.getCPtr(that));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PointF GetPosition() {
    // The wrapper is marked as owning, so each call yields an independent object whose native
    // memory is freed when that object is disposed or finalized.
    PointF ret = new PointF(pdftexteditPINVOKE.TextBlock_GetPosition(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SizeF GetSize() {
    SizeF ret = new SizeF(pdftexteditPINVOKE.TextBlock_GetSize(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetRotation() {
    float ret = pdftexteditPINVOKE.TextBlock_GetRotation(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsReflected() {
    bool ret = pdftexteditPINVOKE.TextBlock_IsReflected(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetGraphicBBox() {
    RectF ret = new RectF(pdftexteditPINVOKE.TextBlock_GetGraphicBBox(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The iterator is requested with the given Layout's handle, and a null layout becomes a zero
  /// handle. Unlike the geometry getters, the pending check runs before wrapping, so an error
  /// leaves no iterator wrapper behind.
  /// </summary>
  public CharIterator GetCharBegin(Layout text_layout) {
    IntPtr cPtr = pdftexteditPINVOKE.TextBlock_GetCharBegin(swigCPtr, Layout.getCPtr(text_layout));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetCharEnd(Layout text_layout) {
    IntPtr cPtr = pdftexteditPINVOKE.TextBlock_GetCharEnd(swigCPtr, Layout.getCPtr(text_layout));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// char_index is passed unchecked. A zero pointer from native code gives null rather than an
  /// exception.
  /// </summary>
  public CharIterator GetCharByIndex(Layout text_layout, uint char_index) {
    IntPtr cPtr = pdftexteditPINVOKE.TextBlock_GetCharByIndex(swigCPtr, Layout.getCPtr(text_layout), char_index);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// Returns an owning Element, or null when no pointer comes back.
  /// </summary>
  public Element CreateTextElement() {
    IntPtr cPtr = pdftexteditPINVOKE.TextBlock_CreateTextElement(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  public bool IsExplicitWidth() {
    bool ret = pdftexteditPINVOKE.TextBlock_IsExplicitWidth(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExplicitWidth(bool value) {
    pdftexteditPINVOKE.TextBlock_SetExplicitWidth(swigCPtr, value);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public TextBlock() : this(pdftexteditPINVOKE.new_TextBlock__SWIG_0(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: native code builds a new block from rhs's handle, and this wrapper owns that
  /// new block regardless of whether rhs owns its own; a null rhs is passed as a zero handle.
  /// </summary>
  public TextBlock(TextBlock rhs) : this(pdftexteditPINVOKE.new_TextBlock__SWIG_1(TextBlock.getCPtr(rhs)), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
