/*
 * Wraps a native text layout built from a Page or from a form XObject. It exposes text blocks by
 * uint index and characters through CharIterator. Factories and constructors return wrappers that
 * own their native layout; ownership, disposal and swigRelease follow the same rules as
 * CharIterator. Each native call is followed by a pending-exception check before any result is
 * wrapped, and object results turn a zero pointer into null.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
public class Layout : IDisposable {
  /// <summary>
  /// Native layout pointer; it becomes a zero handle on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native layout; cleared by swigRelease and by the first owning
  /// Dispose.
  /// </summary>
  protected bool swigCMemOwn;

  internal Layout(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Layout obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native layout to the caller. It clears ownership, zeroes this wrapper without
  /// deleting, and returns the original handle. It throws when the wrapper does not own its
  /// pointer.
  /// </summary>
  internal static HandleRef swigRelease(Layout obj) {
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

  ~Layout() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked and repeatable: only an owned, non-zero handle is passed to delete_Layout, and the
  /// handle is zeroed either way.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_Layout(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Static factories: each result is a new owning Layout, or null when the native builder returns
  /// a zero pointer.
  /// </summary>
  public static Layout BuildForPage(Page page) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_BuildForPage(Page.getCPtr(page));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Layout(cPtr, true);
  }

  public static Layout BuildForFormXObject(Document doc, XObject xform) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_BuildForFormXObject(Document.getCPtr(doc), XObject.getCPtr(xform));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Layout(cPtr, true);
  }

  /// <summary>
  /// Text blocks are addressed by a uint index; each returned TextBlock is a new owning wrapper, or
  /// null for a zero pointer.
  /// </summary>
  public TextBlock NewTextBlock(uint index) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_NewTextBlock(swigCPtr, index);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextBlock(cPtr, true);
  }

  /// <summary>
  /// text_block goes through TextBlock.getCPtr, so null reaches native code as a zero pointer.
  /// </summary>
  public void InsertTextBlock(uint index, TextBlock text_block) {
    pdftexteditPINVOKE.Layout_InsertTextBlock(swigCPtr, index, TextBlock.getCPtr(text_block));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveTextBlock(uint index) {
    pdftexteditPINVOKE.Layout_RemoveTextBlock(swigCPtr, index);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumTextBlocks() {
    uint ret = pdftexteditPINVOKE.Layout_GetNumTextBlocks(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextBlock GetTextBlock(uint index) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetTextBlock(swigCPtr, index);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextBlock(cPtr, true);
  }

  public uint FindTextBlockIndex(TextBlock text_block) {
    uint ret = pdftexteditPINVOKE.Layout_FindTextBlockIndex(swigCPtr, TextBlock.getCPtr(text_block));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a separate owning CharIterator that the caller must dispose.
  /// </summary>
  public CharIterator GetCharsBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetCharsBegin(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetCharsEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetCharsEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// The point lookups pass the PointF through PointF.getCPtr and return null for a zero pointer.
  /// </summary>
  public CharIterator GetCharIterAtPoint(PointF point) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetCharIterAtPoint(swigCPtr, PointF.getCPtr(point));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetCharIterForItem(TextRun text_run, uint char_index) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetCharIterForItem(swigCPtr, TextRun.getCPtr(text_run), char_index);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetCharIterForItemAtPoint(TextRun text_run, PointF point) {
    IntPtr cPtr = pdftexteditPINVOKE.Layout_GetCharIterForItemAtPoint(swigCPtr, TextRun.getCPtr(text_run), PointF.getCPtr(point));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// The default constructor allocates an owned native layout; the copy constructor builds one from
  /// rhs, and a null rhs is passed as a zero pointer.
  /// </summary>
  public Layout() : this(pdftexteditPINVOKE.new_Layout__SWIG_0(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public Layout(Layout rhs) : this(pdftexteditPINVOKE.new_Layout__SWIG_1(Layout.getCPtr(rhs)), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
