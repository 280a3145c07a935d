/*
 * Wraps a native PDF action in a managed class, and each public member forwards to a
 * pdfcorePINVOKE entry point with the wrapped handle, then rethrows any exception the native layer
 * left pending. The handle in swigCPtr and the ownership flag swigCMemOwn are the only state, and
 * Dispose, the finalizer and swigRelease read them to decide whether delete_Action runs. Getters
 * that return other wrappers (Object, Dest, FileSpec, Annot, Action) build a new owning instance
 * on each call, or return null for a zero pointer. Setters pass their arguments through getCPtr,
 * so a null argument reaches the native side as a zero handle.
 */
namespace Telranix.Pdf {
  using System;
  
  public class Action : IDisposable {
    /// <summary>
    /// Holds the native pointer together with this wrapper, and as a HandleRef it keeps the wrapper
    /// from being collected while a native call that uses it is still running. It becomes a zero
    /// handle once disposed or released, and every later call then passes a zero pointer to the
    /// native side.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper is responsible for deleting the native object. Only Dispose deletes,
    /// and only while this is true, so a wrapper built with false never frees what it points at.
    /// </summary>
    protected bool swigCMemOwn;
    
    /// <summary>
    /// Adopts a native pointer, and cMemoryOwn decides whether disposal later deletes it: the
    /// getters here pass true, while ActionVector.getitem passes false for borrowed elements.
    /// </summary>
    internal Action(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Turns a possibly null wrapper into the handle form the native calls take. Null becomes a
    /// zero handle instead of throwing, so setters such as SetNext accept null and forward a zero
    /// pointer.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Action obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Hands ownership of the native object to the caller. It throws ApplicationException if this
    /// wrapper does not own it; otherwise it clears the flag before Dispose, so Dispose only zeroes
    /// the handle without deleting, and it returns the handle captured beforehand.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef swigRelease(Action obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        // Captured before Dispose because Dispose replaces swigCPtr with a zero handle.
        global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
    
    /// <summary>
    /// Runs only if Dispose was never called, because Dispose suppresses finalization, and it still
    /// frees owned native memory.
    /// </summary>
    ~Action() {
      Dispose(false);
    }
public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Explicit disposal and the finalizer both end here, and disposing is never consulted, so the
    /// same steps run in both cases.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      // The lock and the zero-handle check make a second or concurrent call a no-op: the first
      // call clears the flag and the handle, and later calls find a zero handle.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before delete_Action so the native object cannot be deleted
            // twice through this wrapper.
            swigCMemOwn = false;
            pdfcorePINVOKE.delete_Action(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
/// <summary>
/// Builds an action from a generic PDF object. A zero pointer from the native side yields null, so
/// callers must check the result.
/// </summary>
public static Action CreateFromPdfObject(Object object_) {
      IntPtr cPtr = pdfcorePINVOKE.Action_CreateFromPdfObject(Object.getCPtr(object_));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Action(cPtr, true);
    }
    
/// <summary>
/// Each call returns a new Object wrapper that owns its pointer, so repeated calls create separate
/// wrappers that each need disposing.
/// </summary>
public Object GetPdfObject() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetPdfObject(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
    }
    
/// <summary>
/// An overload, not an override of object.Equals, so it is chosen only when the argument's static
/// type is Action. The comparison happens natively, and a null argument is passed as a zero handle.
/// </summary>
public bool Equals(Action that) {
      bool ret = pdfcorePINVOKE.Action_Equals(swigCPtr, Action.getCPtr(that));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public string GetActionType() {
      string ret = pdfcorePINVOKE.Action_GetActionType(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
/// <summary>
/// Passes the next action by handle, and SetNextArray below does the same for a whole ActionVector.
/// </summary>
public void SetNext(Action next) {
      pdfcorePINVOKE.Action_SetNext(swigCPtr, Action.getCPtr(next));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public void SetNextArray(ActionVector next) {
      pdfcorePINVOKE.Action_SetNextArray(swigCPtr, ActionVector.getCPtr(next));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// GetNextLength and GetNext(index) together walk the next-action list. No bounds check happens on
/// this side, so the index goes straight to the native call.
/// </summary>
public uint GetNextLength() {
      uint ret = pdfcorePINVOKE.Action_GetNextLength(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
/// <summary>
/// The returned Action is created owning, so disposing it calls delete_Action on the returned
/// pointer instead of leaving that pointer to this action.
/// </summary>
public Action GetNext(uint index) {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetNext(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Action(cPtr, true);
    }
    
/// <summary>
/// The GoTo, GoToR and GoToE getter and setter pairs below share one shape: object getters return
/// null for a zero pointer and a new owning wrapper otherwise, and setters pass their argument
/// through getCPtr.
/// </summary>
public Dest GetGoToDest() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToDest(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
    }
    
public void SetGoToDest(Dest destination) {
      pdfcorePINVOKE.Action_SetGoToDest(swigCPtr, Dest.getCPtr(destination));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public FileSpec GetGoToRFileSpec() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToRFileSpec(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new FileSpec(cPtr, true);
    }
    
public void SetGoToRFileSpec(FileSpec filespec) {
      pdfcorePINVOKE.Action_SetGoToRFileSpec(swigCPtr, FileSpec.getCPtr(filespec));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public Dest GetGoToRDest() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToRDest(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
    }
    
public void SetGoToRDest(Dest destination) {
      pdfcorePINVOKE.Action_SetGoToRDest(swigCPtr, Dest.getCPtr(destination));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// Value results such as bool, uint and string come straight from the native call once no exception
/// is pending.
/// </summary>
public bool GetGoToRNewWindow() {
      bool ret = pdfcorePINVOKE.Action_GetGoToRNewWindow(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetGoToRNewWindow(bool newWindow) {
      pdfcorePINVOKE.Action_SetGoToRNewWindow(swigCPtr, newWindow);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public string GetGoToEFileName() {
      string ret = pdfcorePINVOKE.Action_GetGoToEFileName(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetGoToEFileName(string filename) {
      pdfcorePINVOKE.Action_SetGoToEFileName(swigCPtr, filename);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public Object GetGoToETarget() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToETarget(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
    }
    
public void SetGoToETarget(Object target) {
      pdfcorePINVOKE.Action_SetGoToETarget(swigCPtr, Object.getCPtr(target));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public FileSpec GetGoToEFileSpec() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToEFileSpec(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new FileSpec(cPtr, true);
    }
    
public void SetGoToEFileSpec(FileSpec filespec) {
      pdfcorePINVOKE.Action_SetGoToEFileSpec(swigCPtr, FileSpec.getCPtr(filespec));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public Dest GetGoToEDest() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetGoToEDest(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
    }
    
public void SetGoToEDest(Dest destination) {
      pdfcorePINVOKE.Action_SetGoToEDest(swigCPtr, Dest.getCPtr(destination));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public bool GetGoToENewWindow() {
      bool ret = pdfcorePINVOKE.Action_GetGoToENewWindow(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetGoToENewWindow(bool newWindow) {
      pdfcorePINVOKE.Action_SetGoToENewWindow(swigCPtr, newWindow);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public FileSpec GetLaunchFileSpec() {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetLaunchFileSpec(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new FileSpec(cPtr, true);
    }
    
public void SetLaunchFileSpec(FileSpec filespec) {
      pdfcorePINVOKE.Action_SetLaunchFileSpec(swigCPtr, FileSpec.getCPtr(filespec));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public bool GetLaunchNewWindow() {
      bool ret = pdfcorePINVOKE.Action_GetLaunchNewWindow(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetLaunchNewWindow(bool newWindow) {
      pdfcorePINVOKE.Action_SetLaunchNewWindow(swigCPtr, newWindow);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public string GetURIURI() {
      string ret = pdfcorePINVOKE.Action_GetURIURI(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetURIURI(string uri) {
      pdfcorePINVOKE.Action_SetURIURI(swigCPtr, uri);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public bool GetURIIsMap() {
      bool ret = pdfcorePINVOKE.Action_GetURIIsMap(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetURIIsMap(bool isMap) {
      pdfcorePINVOKE.Action_SetURIIsMap(swigCPtr, isMap);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// GetHideNumItems gives the count for the index taken by RemoveHideItem and the GetHideItem
/// methods, and none of them checks that index on this side.
/// </summary>
public uint GetHideNumItems() {
      uint ret = pdfcorePINVOKE.Action_GetHideNumItems(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void RemoveHideItem(uint index) {
      pdfcorePINVOKE.Action_RemoveHideItem(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// The native result is cast to PDActionHideItemType without any range check, so an unknown value
/// still becomes an enum value.
/// </summary>
public PDActionHideItemType GetHideItemType(uint index) {
      PDActionHideItemType ret = (PDActionHideItemType)pdfcorePINVOKE.Action_GetHideItemType(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
/// <summary>
/// As with the other object getters, a zero pointer gives null, and the returned Annot owns the
/// pointer it wraps.
/// </summary>
public Annot GetHideItemAnnot(uint index) {
      IntPtr cPtr = pdfcorePINVOKE.Action_GetHideItemAnnot(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new Annot(cPtr, true);
    }
    
public string GetHideItemFieldName(uint index) {
      string ret = pdfcorePINVOKE.Action_GetHideItemFieldName(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
/// <summary>
/// Adds by annotation handle, and a null annot is forwarded as a zero handle.
/// </summary>
public void AddHideItemAnnot(Annot annot) {
      pdfcorePINVOKE.Action_AddHideItemAnnot(swigCPtr, Annot.getCPtr(annot));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public void AddHideItemFieldName(string name) {
      pdfcorePINVOKE.Action_AddHideItemFieldName(swigCPtr, name);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public bool IsHideHiding() {
      bool ret = pdfcorePINVOKE.Action_IsHideHiding(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetHideHiding(bool isHiding) {
      pdfcorePINVOKE.Action_SetHideHiding(swigCPtr, isHiding);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
public string GetNamedName() {
      string ret = pdfcorePINVOKE.Action_GetNamedName(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetNamedName(string name) {
      pdfcorePINVOKE.Action_SetNamedName(swigCPtr, name);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// The script text is returned as the native call hands it over, with no processing on this side.
/// </summary>
public string GetJavaScriptScript() {
      string ret = pdfcorePINVOKE.Action_GetJavaScriptScript(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
public void SetJavaScriptScript(string script) {
      pdfcorePINVOKE.Action_SetJavaScriptScript(swigCPtr, script);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// Creates a new native action owned by this wrapper. The pending-exception check runs only after
/// the chained constructor has stored the pointer.
/// </summary>
public Action() : this(pdfcorePINVOKE.new_Action__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// Copies rhs through the native copy constructor into a new owned object, and a null rhs is sent
/// as a zero handle.
/// </summary>
public Action(Action rhs) : this(pdfcorePINVOKE.new_Action__SWIG_1(Action.getCPtr(rhs)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
  }

}
