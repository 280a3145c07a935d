/*
 * Wraps a native outline entry so managed code can walk and edit a document's bookmark tree, set
 * its title, text color, style, destination and actions, and expand or collapse it. Navigation
 * methods build a new owning wrapper on each call, or return null when native code gives back a
 * zero pointer, so sibling and child walks stop on null. Creation methods add a new entry next to
 * or under this one and return it, while insertion methods link the entry behind an existing
 * wrapper. Lifetime follows an owned-handle pattern in which delete_Bookmark runs at most once,
 * and each call rethrows a pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
public class Bookmark : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef so this wrapper stays reachable during calls; reset to zero
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must pass the pointer to delete_Bookmark when disposed.
  /// </summary>
  protected bool swigCMemOwn;

  internal Bookmark(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so optional arguments such as InsertNext(null) reach native code
  /// as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Bookmark obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws if this wrapper does not own its pointer; otherwise clears the flag so Dispose only
  /// zeroes the handle, and returns the pointer to the caller.
  /// </summary>
  internal static HandleRef swigRelease(Bookmark obj) {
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

  ~Bookmark() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The zero-handle check makes a second call a no-op, and clearing the flag before the delete
  /// keeps it to one call.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Bookmark(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates an owned native bookmark that is not yet linked into any tree.
  /// </summary>
  public Bookmark() : this(pdfcorePINVOKE.new_Bookmark__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object here is the Telranix.Pdf type, because names in the enclosing namespace take precedence
  /// over the using System directive.
  /// </summary>
  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Each navigation call makes a new wrapper, so two calls for the same entry give distinct
  /// objects that each must be disposed, and reference equality cannot compare entries.
  /// </summary>
  public Bookmark GetParent() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetParent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark GetPrev() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetPrev(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark GetNext() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetNext(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  /// <summary>
  /// A child walk starts here and follows GetNext until it returns null, disposing each wrapper
  /// along the way.
  /// </summary>
  public Bookmark GetFirstChild() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetFirstChild(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark GetLastChild() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetLastChild(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  /// <summary>
  /// After this call the wrapper still holds its handle, and its Dispose still depends on
  /// swigCMemOwn.
  /// </summary>
  public void Remove() {
    pdfcorePINVOKE.Bookmark_Remove(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Links the entry behind next as this entry's following sibling; a null next is sent as a zero
  /// pointer.
  /// </summary>
  public void InsertNext(Bookmark next) {
    pdfcorePINVOKE.Bookmark_InsertNext(swigCPtr, Bookmark.getCPtr(next));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Links the entry behind child under this entry.
  /// </summary>
  public void InsertChild(Bookmark child) {
    pdfcorePINVOKE.Bookmark_InsertChild(swigCPtr, Bookmark.getCPtr(child));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each CreateNext overload picks a different native entry point: title only, title with a Dest,
  /// or title with an Action.
  /// </summary>
  public Bookmark CreateNext(string title) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateNext__SWIG_0(swigCPtr, title);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark CreateNext(string title, Dest dest) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateNext__SWIG_1(swigCPtr, title, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  /// <summary>
  /// Action here is the Telranix.Pdf type, which shadows System.Action because it is declared in
  /// the enclosing namespace.
  /// </summary>
  public Bookmark CreateNext(string title, Action actions) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateNext__SWIG_2(swigCPtr, title, Action.getCPtr(actions));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  /// <summary>
  /// The CreateChild overloads mirror CreateNext, placing the new entry under this one; a zero
  /// pointer from native code is returned as null.
  /// </summary>
  public Bookmark CreateChild(string title) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateChild__SWIG_0(swigCPtr, title);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark CreateChild(string title, Dest dest) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateChild__SWIG_1(swigCPtr, title, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  public Bookmark CreateChild(string title, Action actions) {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_CreateChild__SWIG_2(swigCPtr, title, Action.getCPtr(actions));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Bookmark(cPtr, true);
  }

  /// <summary>
  /// Returns the native count as is; how expansion affects it is decided by native code.
  /// </summary>
  public int GetVisibleChildrenCount() {
    int ret = pdfcorePINVOKE.Bookmark_GetVisibleChildrenCount(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Expand() {
    pdfcorePINVOKE.Bookmark_Expand(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Collapse() {
    pdfcorePINVOKE.Bookmark_Collapse(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the state that Expand and Collapse change.
  /// </summary>
  public bool IsExpanded() {
    bool ret = pdfcorePINVOKE.Bookmark_IsExpanded(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTitle(string title) {
    pdfcorePINVOKE.Bookmark_SetTitle(swigCPtr, title);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTitle() {
    string ret = pdfcorePINVOKE.Bookmark_GetTitle(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The color is a packed uint passed through unchanged.
  /// </summary>
  public void SetTextColor(uint color) {
    pdfcorePINVOKE.Bookmark_SetTextColor(swigCPtr, color);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetTextColor() {
    uint ret = pdfcorePINVOKE.Bookmark_GetTextColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// flags is a uint bit set passed through unchanged.
  /// </summary>
  public void SetTextStyle(uint flags) {
    pdfcorePINVOKE.Bookmark_SetTextStyle(swigCPtr, flags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetTextStyle() {
    uint ret = pdfcorePINVOKE.Bookmark_GetTextStyle(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetActions(Action actions) {
    pdfcorePINVOKE.Bookmark_SetActions(swigCPtr, Action.getCPtr(actions));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Action GetActions() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetActions(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Each call wraps a new owning Action, or null when none is returned.
    return (cPtr == IntPtr.Zero) ? null : new Action(cPtr, true);
  }

  public void SetDest(Dest dest) {
    pdfcorePINVOKE.Bookmark_SetDest(swigCPtr, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning Dest wrapper, or null on a zero pointer.
  /// </summary>
  public Dest GetDest() {
    IntPtr cPtr = pdfcorePINVOKE.Bookmark_GetDest(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
  }

  /// <summary>
  /// rhs is passed by handle; a null rhs is sent as a zero pointer.
  /// </summary>
  public Bookmark(Bookmark rhs) : this(pdfcorePINVOKE.new_Bookmark__SWIG_1(Bookmark.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}
}
