/*
 * Holds one native structure-tree root behind a HandleRef and forwards each public call to a
 * matching pdfcorePINVOKE function, passing the stored handle first. After every call it checks
 * for a pending native exception and throws it before the result is used. Pointer results come
 * back as new owning wrappers, or as null when the pointer is zero. Lifetime rests on the
 * swigCMemOwn flag: Dispose or the finalizer deletes the native root only while the flag is set,
 * and swigRelease clears it to hand the pointer to another owner.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class StructTreeRoot : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native root. It is protected, so subclasses can read
  /// or change it. Dispose and swigRelease clear it, so the delete happens at most once through
  /// this wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  internal StructTreeRoot(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle rather than throwing here, so methods such as Equals
  /// send a null pointer to native code.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(StructTreeRoot obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership out. If this wrapper does not own the memory it throws. Otherwise it copies
  /// the handle and clears the flag, so the following Dispose zeroes the stored handle without
  /// deleting, then returns the copy. After this, later calls on the wrapper pass a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(StructTreeRoot obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// This runs only when Dispose was never called, because Dispose suppresses finalization.
  /// Dispose(false) still deletes owned memory.
  /// </summary>
  ~StructTreeRoot() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A second call does nothing, because the handle is already zero. The disposing argument is not
  /// read, so finalization and explicit disposal behave the same. The lock stops two threads from
  /// both passing the check and deleting twice.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the native delete. If the delete throws, a later Dispose
          // finds the flag false and only zeroes the handle.
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_StructTreeRoot(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The chained constructor stores the new native root with ownership before the pending-exception
  /// check runs. A native failure therefore throws from this constructor after the handle is
  /// already set.
  /// </summary>
  public StructTreeRoot() : this(pdfcorePINVOKE.new_StructTreeRoot(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static StructTreeRoot CreateFromPdfObject(Object object_) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The pending check comes before wrapping, so no wrapper is created when native code reports
    // an error. A zero pointer gives null.
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeRoot(cPtr, true);
  }

  public Object GetPdfObject() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Each call constructs a new Object with ownership true, so two calls return two distinct C#
    // instances.
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// This overload takes StructTreeRoot, so it does not override object.Equals. The == operator and
  /// collections still use reference equality, while this method asks native code to compare.
  /// </summary>
  public bool Equals(StructTreeRoot rhs) {
    bool ret = pdfcorePINVOKE.StructTreeRoot_Equals(swigCPtr, StructTreeRoot.getCPtr(rhs));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint ClassMapGetNumAttrObjs(string name) {
    uint ret = pdfcorePINVOKE.StructTreeRoot_ClassMapGetNumAttrObjs(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object ClassMapGetAttrObj(string name, uint index) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_ClassMapGetAttrObj(swigCPtr, name, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void ClassMapInsertAttrObj(string name, uint index, Object attrObj) {
    // The attribute object is passed with getCPtr, not swigRelease, so the caller's Object wrapper
    // keeps whatever ownership it had.
    pdfcorePINVOKE.StructTreeRoot_ClassMapInsertAttrObj(swigCPtr, name, index, Object.getCPtr(attrObj));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClassMapRemoveAttrObj(string name, Object attrObj) {
    pdfcorePINVOKE.StructTreeRoot_ClassMapRemoveAttrObj(swigCPtr, name, Object.getCPtr(attrObj));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClassMapRemoveClass(string name) {
    pdfcorePINVOKE.StructTreeRoot_ClassMapRemoveClass(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ClassMapRemoveAll() {
    pdfcorePINVOKE.StructTreeRoot_ClassMapRemoveAll(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RoleMapPut(string from, string to) {
    pdfcorePINVOKE.StructTreeRoot_RoleMapPut(swigCPtr, from, to);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string RoleMapGet(string from) {
    string ret = pdfcorePINVOKE.StructTreeRoot_RoleMapGet(swigCPtr, from);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RoleMapRemove(string from) {
    pdfcorePINVOKE.StructTreeRoot_RoleMapRemove(swigCPtr, from);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public StructTreeElement CreateElement(string type) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_CreateElement(swigCPtr, type);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer gives null. Otherwise the caller receives an owning StructTreeElement and is
    // responsible for disposing it.
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  public uint GetNumKids() {
    uint ret = pdfcorePINVOKE.StructTreeRoot_GetNumKids(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StructTreeElement GetKid(uint index) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_GetKid(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Every call wraps a new StructTreeElement, even for the same index, so reference comparison
    // of two results is false.
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  public void InsertKid(uint index, StructTreeElement element) {
    // The element goes in by getCPtr rather than swigRelease, so the C# element wrapper keeps its
    // ownership flag after insertion.
    pdfcorePINVOKE.StructTreeRoot_InsertKid(swigCPtr, index, StructTreeElement.getCPtr(element));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveKid(uint index) {
    pdfcorePINVOKE.StructTreeRoot_RemoveKid(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public StructTreeElement FindElementByID(string id) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_FindElementByID(swigCPtr, id);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  public StructTreeElement GetMCParent(Page page, Element mc) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_GetMCParent(swigCPtr, Page.getCPtr(page), Element.getCPtr(mc));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  /// <summary>
  /// Unlike GetMCParent, this identifies the marked content by an integer id on the page instead of
  /// by an Element wrapper.
  /// </summary>
  public StructTreeElement GetMCIDParent(Page page, int mcid) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_GetMCIDParent(swigCPtr, Page.getCPtr(page), mcid);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  public StructTreeElement GetObjectParent(Object object_) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.StructTreeRoot_GetObjectParent(swigCPtr, Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

}

}
