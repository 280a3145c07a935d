/*
 * Wraps a native character iterator in a HandleRef and forwards each operation to a
 * pdftexteditPINVOKE entry point: navigation, comparison and reading the current character's
 * properties. Every member follows the same order: call the native function, rethrow any pending
 * exception the native side recorded, then wrap the returned pointer. Methods that return
 * iterators or text objects build new wrappers that own their native objects, and a zero pointer
 * becomes null. The Move methods return nothing and act on this iterator's native object. Native
 * memory is deleted by Dispose or the finalizer, and only while swigCMemOwn is set; swigRelease
 * hands that ownership to the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
public class CharIterator : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper; HandleRef keeps the wrapper from being collected
  /// while a native call that uses it is still running. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native iterator on dispose; false for borrowed pointers
  /// and after ownership has been released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer; cMemoryOwn decides whether Dispose later calls
  /// delete_CharIterator on it.
  /// </summary>
  internal CharIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an argument for native calls; a null wrapper becomes a zero HandleRef, so native code
  /// receives a null pointer instead of this method throwing on obj.swigCPtr.
  /// </summary>
  internal static HandleRef getCPtr(CharIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership to the caller. The flag is cleared before Dispose, so Dispose only zeroes
  /// this wrapper and does not delete, and the saved HandleRef is returned. A wrapper that does not
  /// own its pointer throws ApplicationException; null yields a zero HandleRef.
  /// </summary>
  internal static HandleRef swigRelease(CharIterator obj) {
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
  /// Runs the same release as Dispose for wrappers that were never disposed.
  /// </summary>
  ~CharIterator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object has already been handled, so finalization is skipped.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock orders Dispose against other Dispose calls on the same object, and the zero-handle
    // check makes repeat calls do nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdftexteditPINVOKE.delete_CharIterator(swigCPtr);
        }
        // The handle is zeroed whether or not it was owned, so later calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each Get*Begin/Get*End method returns a new iterator from the matching native call. The result
  /// owns its native object and must be disposed on its own, and a zero pointer comes back as null.
  /// </summary>
  public CharIterator GetBlockBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetBlockBegin(swigCPtr);
    // The pending-exception check runs before wrapping, so a native error reaches the caller as a
    // .NET exception, not as a returned iterator.
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetBlockEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetBlockEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetParaBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetParaBegin(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetParaEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetParaEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetLineBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetLineBegin(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetLineEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetLineEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetWordBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetWordBegin(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetWordEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetWordEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetSpanBegin() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetSpanBegin(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetSpanEnd() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetSpanEnd(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetAbove() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetAbove(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// The AtPage variants pass another page's Layout through Layout.getCPtr, so a null layout
  /// arrives as a zero pointer.
  /// </summary>
  public CharIterator GetAboveAtPage(Layout prev_page_text_layout) {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetAboveAtPage(swigCPtr, Layout.getCPtr(prev_page_text_layout));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetBelow() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetBelow(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  public CharIterator GetBelowAtPage(Layout next_page_text_layout) {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetBelowAtPage(swigCPtr, Layout.getCPtr(next_page_text_layout));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// Returns a new owning wrapper from CharIterator_Copy, which is disposed separately from this
  /// one.
  /// </summary>
  public CharIterator Copy() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_Copy(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new CharIterator(cPtr, true);
  }

  /// <summary>
  /// Unlike the Get* methods, MoveNext, MovePrev and Move return nothing and work on this
  /// iterator's own native object.
  /// </summary>
  public void MoveNext() {
    pdftexteditPINVOKE.CharIterator_MoveNext(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public void MovePrev() {
    pdftexteditPINVOKE.CharIterator_MovePrev(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Move(int n) {
    pdftexteditPINVOKE.CharIterator_Move(swigCPtr, n);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Distance, Less and Equal pass the other iterator through getCPtr, so a null argument reaches
  /// native code as a zero pointer.
  /// </summary>
  public int Distance(CharIterator that) {
    int ret = pdftexteditPINVOKE.CharIterator_Distance(swigCPtr, CharIterator.getCPtr(that));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Less(CharIterator that) {
    bool ret = pdftexteditPINVOKE.CharIterator_Less(swigCPtr, CharIterator.getCPtr(that));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equal(CharIterator that) {
    bool ret = pdftexteditPINVOKE.CharIterator_Equal(swigCPtr, CharIterator.getCPtr(that));
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetUnicodeChar() {
    string ret = pdftexteditPINVOKE.CharIterator_GetUnicodeChar(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetPageIndex() {
    uint ret = pdftexteditPINVOKE.CharIterator_GetPageIndex(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Quad, the attribute getters and GetTransform wrap the returned pointer as owned without the
  /// zero-to-null mapping that the iterator, TextBlock and TextRun getters use.
  /// </summary>
  public Quad GetQuad() {
    Quad ret = new Quad(pdftexteditPINVOKE.CharIterator_GetQuad(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quad GetOutlineQuad() {
    Quad ret = new Quad(pdftexteditPINVOKE.CharIterator_GetOutlineQuad(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The TextBlock result owns its native object and is null for a zero pointer.
  /// </summary>
  public TextBlock GetTextBlock() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetTextBlock(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextBlock(cPtr, true);
  }

  public PDTFontAttrs GetFontAttrs() {
    PDTFontAttrs ret = new PDTFontAttrs(pdftexteditPINVOKE.CharIterator_GetFontAttrs(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDTParaAttrs GetParaAttrs() {
    PDTParaAttrs ret = new PDTParaAttrs(pdftexteditPINVOKE.CharIterator_GetParaAttrs(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDTListAttrs GetListAttrs() {
    PDTListAttrs ret = new PDTListAttrs(pdftexteditPINVOKE.CharIterator_GetListAttrs(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetTransform() {
    Matrix ret = new Matrix(pdftexteditPINVOKE.CharIterator_GetTransform(swigCPtr), true);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextRun GetTextRun() {
    IntPtr cPtr = pdftexteditPINVOKE.CharIterator_GetTextRun(swigCPtr);
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  /// <summary>
  /// The default constructor allocates a native iterator through new_CharIterator__SWIG_0 and owns
  /// it.
  /// </summary>
  public CharIterator() : this(pdftexteditPINVOKE.new_CharIterator__SWIG_0(), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The copy constructor builds a new owned native iterator from rhs; a null rhs is passed as a
  /// zero pointer.
  /// </summary>
  public CharIterator(CharIterator rhs) : this(pdftexteditPINVOKE.new_CharIterator__SWIG_1(CharIterator.getCPtr(rhs)), true) {
    if (pdftexteditPINVOKE.SWIGPendingException.Pending) throw pdftexteditPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
