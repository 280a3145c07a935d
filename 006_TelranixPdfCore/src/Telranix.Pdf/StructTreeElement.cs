/*
 * Wraps one native structure tree element and exposes its properties, attribute objects, classes,
 * revision counter and children through index-based calls. Each member passes the stored pointer
 * to pdfcorePINVOKE and rethrows any exception left pending by the native call. Children come in
 * three shapes, read through GetKidType: nested elements, marked-content entries, and object
 * references, each with its own getters and insert methods. Every object-returning getter produces
 * a new owning wrapper, or null for a zero pointer. The element can be built empty or from an
 * existing PDF object.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class StructTreeElement : IDisposable {
  /// <summary>
  /// Native element pointer; HandleRef keeps this wrapper alive for the length of each platform
  /// call. It becomes a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native element; cleared on release and on the first
  /// delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal StructTreeElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps null to a zero handle, so optional arguments such as a missing kid or stream reach the
  /// native side as null pointers.
  /// </summary>
  internal static HandleRef getCPtr(StructTreeElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Passes the native pointer out without deleting it: the flag is cleared before Dispose runs.
  /// Throws if this wrapper never owned the pointer; null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(StructTreeElement obj) {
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

  ~StructTreeElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locked so a Dispose call and the finalizer cannot both delete. After the first pass the handle
  /// is zero, so later calls return at once; borrowed pointers are only dropped.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_StructTreeElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds an empty native element that this wrapper owns.
  /// </summary>
  public StructTreeElement() : this(pdfcorePINVOKE.new_StructTreeElement(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static factory: a null object_ reaches the native side as a zero handle, and a zero result
  /// comes back as null, not as an empty wrapper.
  /// </summary>
  public static StructTreeElement CreateFromPdfObject(Object object_) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  /// <summary>
  /// The returned Object is a new owning wrapper; disposing it is separate from disposing this
  /// element.
  /// </summary>
  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Compared on the native side; a null rhs is passed as a zero handle.
  /// </summary>
  public bool Equals(StructTreeElement rhs) {
    bool ret = pdfcorePINVOKE.StructTreeElement_Equals(swigCPtr, StructTreeElement.getCPtr(rhs));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// String properties are each a plain native set/get pair; nothing is stored or checked on the
  /// managed side.
  /// </summary>
  public void SetStructType(string type) {
    pdfcorePINVOKE.StructTreeElement_SetStructType(swigCPtr, type);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetStructType() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetStructType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetID() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetID(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetID(string id) {
    pdfcorePINVOKE.StructTreeElement_SetID(swigCPtr, id);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTitle(string title) {
    pdfcorePINVOKE.StructTreeElement_SetTitle(swigCPtr, title);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTitle() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetTitle(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAltText(string altText) {
    pdfcorePINVOKE.StructTreeElement_SetAltText(swigCPtr, altText);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAltText() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetAltText(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetActualText(string actualText) {
    pdfcorePINVOKE.StructTreeElement_SetActualText(swigCPtr, actualText);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetActualText() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetActualText(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLanguage(string lang) {
    pdfcorePINVOKE.StructTreeElement_SetLanguage(swigCPtr, lang);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetLanguage() {
    string ret = pdfcorePINVOKE.StructTreeElement_GetLanguage(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attribute objects are read by position: valid indexes run from 0 to GetNumAttrObjs() minus 1,
  /// and indexes are not checked here.
  /// </summary>
  public uint GetNumAttrObjs() {
    uint ret = pdfcorePINVOKE.StructTreeElement_GetNumAttrObjs(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object GetAttrObj(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetAttrObj(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Returns the revision number recorded for the attribute at index; compare it with GetRevision
  /// to see how it relates to the element's counter.
  /// </summary>
  public int GetAttrObjRevision(uint index) {
    int ret = pdfcorePINVOKE.StructTreeElement_GetAttrObjRevision(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// index gives the insertion position in the attribute list; the attribute to delete is chosen by
  /// object, not by position.
  /// </summary>
  public void InsertAttrObj(uint index, Object attrObj) {
    pdfcorePINVOKE.StructTreeElement_InsertAttrObj(swigCPtr, index, Object.getCPtr(attrObj));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAttrObj(Object attrObj) {
    pdfcorePINVOKE.StructTreeElement_RemoveAttrObj(swigCPtr, Object.getCPtr(attrObj));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Class names use the same scheme as attribute objects: a count, then reads by uint index from 0
  /// to count minus 1, each with its own revision.
  /// </summary>
  public uint GetNumClasses() {
    uint ret = pdfcorePINVOKE.StructTreeElement_GetNumClasses(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetClass(uint index) {
    string ret = pdfcorePINVOKE.StructTreeElement_GetClass(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetClassRevision(uint index) {
    int ret = pdfcorePINVOKE.StructTreeElement_GetClassRevision(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Classes are added and removed by name; the native side decides how duplicates and missing
  /// names are handled.
  /// </summary>
  public void AddClass(string name) {
    pdfcorePINVOKE.StructTreeElement_AddClass(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveClass(string name) {
    pdfcorePINVOKE.StructTreeElement_RemoveClass(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Revision counter read and advanced only through these two calls; IncrementRevision takes no
  /// amount.
  /// </summary>
  public int GetRevision() {
    int ret = pdfcorePINVOKE.StructTreeElement_GetRevision(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void IncrementRevision() {
    pdfcorePINVOKE.StructTreeElement_IncrementRevision(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning wrapper for the parent, or null when the native call yields a zero
  /// pointer.
  /// </summary>
  public StructTreeElement GetParent() {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetParent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  public bool IsDetached() {
    bool ret = pdfcorePINVOKE.StructTreeElement_IsDetached(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Children are read by position. Call GetKidType for an index first to choose the getter:
  /// GetKidElement, the GetKidMC group or the GetKidOBJR group.
  /// </summary>
  public uint GetNumKids() {
    uint ret = pdfcorePINVOKE.StructTreeElement_GetNumKids(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDStructTreeKidType GetKidType(uint index) {
    PDStructTreeKidType ret = (PDStructTreeKidType)pdfcorePINVOKE.StructTreeElement_GetKidType(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Removing shifts nothing on the managed side; indexes read earlier may no longer point to the
  /// same children afterwards.
  /// </summary>
  public void RemoveKid(uint index) {
    pdfcorePINVOKE.StructTreeElement_RemoveKid(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public StructTreeElement GetKidElement(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidElement(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new StructTreeElement(cPtr, true);
  }

  /// <summary>
  /// A null kid is passed as a zero handle; index is the position in the child list and is
  /// forwarded unchecked.
  /// </summary>
  public void InsertKidElement(uint index, StructTreeElement kid) {
    pdfcorePINVOKE.StructTreeElement_InsertKidElement(swigCPtr, index, StructTreeElement.getCPtr(kid));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The marked-content getters take the same child index and each return one part of that entry:
  /// its page, MCID, stream or stream owner.
  /// </summary>
  public Page GetKidMCPage(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidMCPage(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Page(cPtr, true);
  }

  public int GetKidMCID(uint index) {
    int ret = pdfcorePINVOKE.StructTreeElement_GetKidMCID(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Object GetKidMCStm(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidMCStm(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Returns a new owning wrapper, or null when the native side yields a zero pointer.
  /// </summary>
  public Object GetKidMCStmOwn(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidMCStmOwn(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Three overloads differ only in how many trailing objects they pass. The shorter forms call
  /// separate native entry points rather than passing zero handles, so omitting stm differs from
  /// passing null.
  /// </summary>
  public void InsertKidMC(uint index, Page page, Element mc, Object stm, Object stmOwn) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMC__SWIG_0(swigCPtr, index, Page.getCPtr(page), Element.getCPtr(mc), Object.getCPtr(stm), Object.getCPtr(stmOwn));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertKidMC(uint index, Page page, Element mc, Object stm) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMC__SWIG_1(swigCPtr, index, Page.getCPtr(page), Element.getCPtr(mc), Object.getCPtr(stm));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertKidMC(uint index, Page page, Element mc) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMC__SWIG_2(swigCPtr, index, Page.getCPtr(page), Element.getCPtr(mc));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like InsertKidMC, but names the marked content by its integer mcid instead of an Element. The
  /// overloads drop stmOwn, then stm.
  /// </summary>
  public void InsertKidMCID(uint index, Page page, int mcid, Object stm, Object stmOwn) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMCID__SWIG_0(swigCPtr, index, Page.getCPtr(page), mcid, Object.getCPtr(stm), Object.getCPtr(stmOwn));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertKidMCID(uint index, Page page, int mcid, Object stm) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMCID__SWIG_1(swigCPtr, index, Page.getCPtr(page), mcid, Object.getCPtr(stm));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertKidMCID(uint index, Page page, int mcid) {
    pdfcorePINVOKE.StructTreeElement_InsertKidMCID__SWIG_2(swigCPtr, index, Page.getCPtr(page), mcid);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object-reference children pair a page with an object; both getters read the child at the same
  /// index.
  /// </summary>
  public Page GetKidOBJRPage(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidOBJRPage(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Page(cPtr, true);
  }

  public Object GetKidOBJRObject(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.StructTreeElement_GetKidOBJRObject(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// Inserts an object-reference child at index; a null page or object_ reaches the native side as
  /// a zero handle.
  /// </summary>
  public void InsertKidOBJR(uint index, Page page, Object object_) {
    pdfcorePINVOKE.StructTreeElement_InsertKidOBJR(swigCPtr, index, Page.getCPtr(page), Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
