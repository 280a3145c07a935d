/*
 * Wraps one native annotation in a managed class: each public method passes this object's handle
 * to a matching pdfcorePINVOKE function, then checks pdfcorePINVOKE.SWIGPendingException and
 * throws whatever exception the native call left pending before it returns. Each instance holds a
 * HandleRef and an ownership flag. Both public constructors, and every getter that builds a new
 * wrapper, pass true for that flag, so the resulting object calls a delete function when it is
 * disposed or finalized. Wrapper arguments are unwrapped through their static getCPtr, which turns
 * null into a zero handle. Enums cross the boundary as int in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

/// <summary>
/// Implements IDisposable because an owning instance releases its pointer only through
/// pdfcorePINVOKE.delete_Annot in Dispose(bool). The finalizer is a fallback for callers who never
/// call Dispose, and it runs at an unpredictable time.
/// </summary>
public class Annot : IDisposable {
  /// <summary>
  /// The native pointer, wrapped in a HandleRef whose wrapper is this object, so the garbage
  /// collector keeps this Annot alive until each P/Invoke call that receives it returns. Dispose
  /// replaces it with a zero handle, and the zero test in Dispose(bool) uses that to detect a
  /// repeat call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this instance must delete the native object itself. Dispose(bool) clears it just
  /// before deleting, and swigRelease clears it instead of deleting. It is protected, so derived
  /// types can read and change it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Shared entry point for the public constructors and for getters that return an Annot.
  /// cMemoryOwn alone decides whether Dispose later calls delete_Annot. A zero cPtr is accepted and
  /// gives a wrapper that holds no native object.
  /// </summary>
  internal Annot(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Unwraps an argument for a native call without changing who owns it. Null becomes a zero
  /// handle, which is how calls such as Equals(null), SetMarkupPopup(null) and the copy constructor
  /// with a null rhs reach native code.
  /// </summary>
  internal static HandleRef getCPtr(Annot obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller and takes the deletion duty away from this wrapper.
  /// Example: an owning wrapper with pointer P returns P with swigCMemOwn now false, and Dispose
  /// has zeroed its handle without deleting P, so the old wrapper is no longer usable. A non-owning
  /// wrapper throws, because the pointer is not its to give away. Null returns a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Annot obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Cleared before Dispose so that Dispose skips delete_Annot. If these two lines were
      // swapped, Dispose would delete the very pointer about to be returned.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization. It does the
  /// same cleanup through Dispose(false).
  /// </summary>
  ~Annot() {
    Dispose(false);
  }

  public void Dispose() {
    // Native cleanup comes first. SuppressFinalize then takes this object off the finalization
    // queue; a later ~Annot would only find a zero handle anyway.
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Idempotent. After the first call the handle is zero, so later calls do nothing. The ownership
  /// flag is cleared before delete_Annot, so each wrapper deletes at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    // Locks on the wrapper itself, so two threads disposing at the same moment cannot both see a
    // non-zero handle and both call delete_Annot.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Annot(swigCPtr);
        }
        // Zeroed for owning and non-owning wrappers alike. After Dispose this object no longer
        // refers to the native annotation, even if it never owned it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Object here is the Telranix.Pdf type, not System.Object. A type in the enclosing namespace
  /// takes precedence over the using System import, and System.Object has no (IntPtr, bool)
  /// constructor. A zero pointer becomes null; any other pointer becomes a new owning wrapper that
  /// the caller should dispose.
  /// </summary>
  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetPdfObject(swigCPtr);
    // This check must follow the native call and come before the result is used. Without it, a
    // failed call would return whatever value the native side produced, and the pending exception
    // would stay queued.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  /// <summary>
  /// The comparison is made by native code on the two handles, so two distinct wrappers, such as
  /// two results of GetMarkupPopup, can compare equal. This overload takes an Annot and does not
  /// override Equals(object). Code that calls the object-typed Equals, including dictionary and
  /// hash set lookups, therefore still compares references. A null argument sends a zero handle.
  /// </summary>
  public bool Equals(Annot that) {
    bool ret = pdfcorePINVOKE.Annot_Equals(swigCPtr, Annot.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing is cached on the managed side, so each call crosses into native code again and returns
  /// the string it produces.
  /// </summary>
  public string GetSubtype() {
    string ret = pdfcorePINVOKE.Annot_GetSubtype(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flags travel as a raw uint with no managed-side checking, so every bit pattern is forwarded as
  /// given. GetFlags reads the value back through native code.
  /// </summary>
  public void SetFlags(uint flags) {
    pdfcorePINVOKE.Annot_SetFlags(swigCPtr, flags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFlags() {
    uint ret = pdfcorePINVOKE.Annot_GetFlags(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The RectF is passed by handle. This method makes no copy and does not change the caller's
  /// ownership of it. A null rect sends a zero handle.
  /// </summary>
  public void SetRect(RectF rect) {
    pdfcorePINVOKE.Annot_SetRect(swigCPtr, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the getters that test for a zero pointer, this wraps the native result unconditionally,
  /// with ownership. Callers therefore always get a non-null RectF, which they must dispose.
  /// </summary>
  public RectF GetRect() {
    RectF ret = new RectF(pdfcorePINVOKE.Annot_GetRect(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The color is a packed uint passed through unchanged. This class does not interpret its channel
  /// layout.
  /// </summary>
  public void SetColor(uint color) {
    pdfcorePINVOKE.Annot_SetColor(swigCPtr, color);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetColor() {
    uint ret = pdfcorePINVOKE.Annot_GetColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string goes straight to the pdfcorePINVOKE declaration, which decides how it is marshaled.
  /// Null is not checked on this side.
  /// </summary>
  public void SetContents(string contents) {
    pdfcorePINVOKE.Annot_SetContents(swigCPtr, contents);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetContents() {
    string ret = pdfcorePINVOKE.Annot_GetContents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetModDate(PDDateTime date) {
    pdfcorePINVOKE.Annot_SetModDate(swigCPtr, PDDateTime.getCPtr(date));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like GetRect, wraps whatever pointer comes back in a new owning PDDateTime, with no zero test.
  /// </summary>
  public PDDateTime GetModDate() {
    PDDateTime ret = new PDDateTime(pdfcorePINVOKE.Annot_GetModDate(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The border object stays owned by the caller's wrapper; only its handle is passed.
  /// </summary>
  public void SetBorder(PDAnnotBorder border) {
    pdfcorePINVOKE.Annot_SetBorder(swigCPtr, PDAnnotBorder.getCPtr(border));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDAnnotBorder GetBorder() {
    // Always returns a new owning PDAnnotBorder, never null.
    PDAnnotBorder ret = new PDAnnotBorder(pdfcorePINVOKE.Annot_GetBorder(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null membership sends a zero handle, and GetOCMD maps a zero pointer back to null, so null
  /// on both sides means no membership object.
  /// </summary>
  public void SetOCMD(OCMembership ocmd) {
    pdfcorePINVOKE.Annot_SetOCMD(swigCPtr, OCMembership.getCPtr(ocmd));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public OCMembership GetOCMD() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetOCMD(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new OCMembership(cPtr, true);
  }

  /// <summary>
  /// The caller's OCContext wrapper keeps its ownership flag. Visibility is computed natively
  /// against that context, so the result can differ from IsVisible for the same annotation.
  /// </summary>
  public bool IsVisibleInContext(OCContext context) {
    bool ret = pdfcorePINVOKE.Annot_IsVisibleInContext(swigCPtr, OCContext.getCPtr(context));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the state name that HasAppearance, SetAppearance and GetAppearance take as their string
  /// argument; no check on this side links them.
  /// </summary>
  public void SetAppearanceState(string appState) {
    pdfcorePINVOKE.Annot_SetAppearanceState(swigCPtr, appState);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetAppearanceState() {
    string ret = pdfcorePINVOKE.Annot_GetAppearanceState(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The opacity float is forwarded without clamping, so values outside 0..1, negatives or NaN all
  /// reach native code unchanged.
  /// </summary>
  public void SetFillOpacity(float opacity) {
    pdfcorePINVOKE.Annot_SetFillOpacity(swigCPtr, opacity);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFillOpacity() {
    float ret = pdfcorePINVOKE.Annot_GetFillOpacity(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same forwarding as SetFillOpacity, with no range check on this side.
  /// </summary>
  public void SetStrokeOpacity(float opacity) {
    pdfcorePINVOKE.Annot_SetStrokeOpacity(swigCPtr, opacity);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetStrokeOpacity() {
    float ret = pdfcorePINVOKE.Annot_GetStrokeOpacity(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// PDAnnotState is cast to int for the call. The state and appState pair is the same key that
  /// SetAppearance and GetAppearance take.
  /// </summary>
  public bool HasAppearance(PDAnnotState state, string appState) {
    bool ret = pdfcorePINVOKE.Annot_HasAppearance(swigCPtr, (int)state, appState);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = pdfcorePINVOKE.Annot_GetName(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string name) {
    pdfcorePINVOKE.Annot_SetName(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A native query, separate from IsVisibleInContext, which also takes an optional-content context
  /// into account.
  /// </summary>
  public bool IsVisible() {
    bool ret = pdfcorePINVOKE.Annot_IsVisible(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVisible(bool visible) {
    pdfcorePINVOKE.Annot_SetVisible(swigCPtr, visible);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casting the returned int to PDEBlendMode performs no validation. An int with no matching
  /// member still converts and yields an enum value that no named member matches.
  /// </summary>
  public PDEBlendMode GetBlendMode() {
    PDEBlendMode ret = (PDEBlendMode)pdfcorePINVOKE.Annot_GetBlendMode(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlendMode(PDEBlendMode blendMode) {
    pdfcorePINVOKE.Annot_SetBlendMode(swigCPtr, (int)blendMode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The XObject is passed by handle, and the caller's wrapper keeps its ownership flag because
  /// getCPtr does not call swigRelease. A null app sends a zero handle.
  /// </summary>
  public void SetAppearance(PDAnnotState state, string appState, XObject app) {
    pdfcorePINVOKE.Annot_SetAppearance(swigCPtr, (int)state, appState, XObject.getCPtr(app));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when native code gives a zero pointer for this state and name, and a new owning
  /// XObject otherwise.
  /// </summary>
  public XObject GetAppearance(PDAnnotState state, string appState) {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetAppearance(swigCPtr, (int)state, appState);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new XObject(cPtr, true);
  }

  /// <summary>
  /// No setter in this class calls this. A caller who has changed properties through the setters
  /// must call it explicitly.
  /// </summary>
  public void UpdateAppearance() {
    pdfcorePINVOKE.Annot_UpdateAppearance(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Action resolves to the Telranix.Pdf type rather than System.Action for the same
  /// namespace-precedence reason as Object. System.Action has no getCPtr.
  /// </summary>
  public void SetLinkActions(Action actions) {
    pdfcorePINVOKE.Annot_SetLinkActions(swigCPtr, Action.getCPtr(actions));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Action GetLinkActions() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetLinkActions(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer becomes null, so callers must handle the case where no action is returned.
    return (cPtr == IntPtr.Zero) ? null : new Action(cPtr, true);
  }

  public void RemoveLinkActions() {
    pdfcorePINVOKE.Annot_RemoveLinkActions(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetLinkQuadPoints(QuadPoints quadpoints) {
    pdfcorePINVOKE.Annot_SetLinkQuadPoints(swigCPtr, QuadPoints.getCPtr(quadpoints));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Always returns an owning QuadPoints, because there is no zero-pointer test here.
  /// </summary>
  public QuadPoints GetLinkQuadPoints() {
    QuadPoints ret = new QuadPoints(pdfcorePINVOKE.Annot_GetLinkQuadPoints(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Link, widget and free-text border styles have separate getter and setter pairs, each backed by
  /// its own native function.
  /// </summary>
  public void SetLinkBorderStyle(PDAnnotBorderStyle borderStyle) {
    pdfcorePINVOKE.Annot_SetLinkBorderStyle(swigCPtr, PDAnnotBorderStyle.getCPtr(borderStyle));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDAnnotBorderStyle GetLinkBorderStyle() {
    PDAnnotBorderStyle ret = new PDAnnotBorderStyle(pdfcorePINVOKE.Annot_GetLinkBorderStyle(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinkDest(Dest dest) {
    pdfcorePINVOKE.Annot_SetLinkDest(swigCPtr, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null for a zero pointer, otherwise a new owning Dest.
  /// </summary>
  public Dest GetLinkDest() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetLinkDest(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Dest(cPtr, true);
  }

  /// <summary>
  /// No markup accessor below consults this method on the managed side. What happens when they are
  /// called on other subtypes is decided natively and surfaces only through the pending-exception
  /// check.
  /// </summary>
  public bool IsMarkupAnnot() {
    bool ret = pdfcorePINVOKE.Annot_IsMarkupAnnot(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMarkupTitle(string title) {
    pdfcorePINVOKE.Annot_SetMarkupTitle(swigCPtr, title);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMarkupTitle() {
    string ret = pdfcorePINVOKE.Annot_GetMarkupTitle(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a fresh owning Annot for the popup. Repeated calls therefore return different
  /// wrapper objects, each of which should be disposed; use Equals(Annot) to tell whether they
  /// refer to the same annotation.
  /// </summary>
  public Annot GetMarkupPopup() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetMarkupPopup(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Annot(cPtr, true);
  }

  /// <summary>
  /// The popup's handle is passed while its wrapper keeps its ownership flag, so the caller still
  /// disposes it. Null sends a zero handle.
  /// </summary>
  public void SetMarkupPopup(Annot popup) {
    pdfcorePINVOKE.Annot_SetMarkupPopup(swigCPtr, Annot.getCPtr(popup));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Separate from SetContents, with its own native entry point. This class never syncs the two.
  /// </summary>
  public void SetMarkupRichContents(string contents) {
    pdfcorePINVOKE.Annot_SetMarkupRichContents(swigCPtr, contents);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMarkupRichContents() {
    string ret = pdfcorePINVOKE.Annot_GetMarkupRichContents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMarkupCreationDate(PDDateTime date) {
    pdfcorePINVOKE.Annot_SetMarkupCreationDate(swigCPtr, PDDateTime.getCPtr(date));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like GetModDate, always returns a new owning PDDateTime.
  /// </summary>
  public PDDateTime GetMarkupCreationDate() {
    PDDateTime ret = new PDDateTime(pdfcorePINVOKE.Annot_GetMarkupCreationDate(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMarkupSubject(string subject) {
    pdfcorePINVOKE.Annot_SetMarkupSubject(swigCPtr, subject);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMarkupSubject() {
    string ret = pdfcorePINVOKE.Annot_GetMarkupSubject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Set by handle, like SetMarkupPopup. GetMarkupInReplyTo returns null for a zero pointer and
  /// otherwise returns a new owning Annot.
  /// </summary>
  public void SetMarkupInReplyTo(Annot inReplyTo) {
    pdfcorePINVOKE.Annot_SetMarkupInReplyTo(swigCPtr, Annot.getCPtr(inReplyTo));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Annot GetMarkupInReplyTo() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetMarkupInReplyTo(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Annot(cPtr, true);
  }

  /// <summary>
  /// The reply type crosses as int, and the reverse cast in GetMarkupReplyType is unchecked.
  /// </summary>
  public void SetMarkupReplyType(PDMarkupAnnotReplyType replyType) {
    pdfcorePINVOKE.Annot_SetMarkupReplyType(swigCPtr, (int)replyType);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDMarkupAnnotReplyType GetMarkupReplyType() {
    PDMarkupAnnotReplyType ret = (PDMarkupAnnotReplyType)pdfcorePINVOKE.Annot_GetMarkupReplyType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMarkupIntent(string intent) {
    pdfcorePINVOKE.Annot_SetMarkupIntent(swigCPtr, intent);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetMarkupIntent() {
    string ret = pdfcorePINVOKE.Annot_GetMarkupIntent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text annotation accessors follow. Each forwards its value directly, with no subtype check on
  /// this side.
  /// </summary>
  public void SetTextOpen(bool open) {
    pdfcorePINVOKE.Annot_SetTextOpen(swigCPtr, open);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTextOpen() {
    bool ret = pdfcorePINVOKE.Annot_IsTextOpen(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextIconName(string iconName) {
    pdfcorePINVOKE.Annot_SetTextIconName(swigCPtr, iconName);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTextIconName() {
    string ret = pdfcorePINVOKE.Annot_GetTextIconName(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextState(string state) {
    pdfcorePINVOKE.Annot_SetTextState(swigCPtr, state);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTextState() {
    string ret = pdfcorePINVOKE.Annot_GetTextState(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextStateModel(string stateModel) {
    pdfcorePINVOKE.Annot_SetTextStateModel(swigCPtr, stateModel);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetTextStateModel() {
    string ret = pdfcorePINVOKE.Annot_GetTextStateModel(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text-markup quad points use a native function distinct from SetLinkQuadPoints, though both
  /// take the same QuadPoints type.
  /// </summary>
  public void SetTextMarkupQuadPoints(QuadPoints quads) {
    pdfcorePINVOKE.Annot_SetTextMarkupQuadPoints(swigCPtr, QuadPoints.getCPtr(quads));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public QuadPoints GetTextMarkupQuadPoints() {
    QuadPoints ret = new QuadPoints(pdfcorePINVOKE.Annot_GetTextMarkupQuadPoints(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the native list of point lists in one owning PointFVectorVector, with no zero-pointer
  /// test, like GetRect.
  /// </summary>
  public PointFVectorVector GetInkPointsList() {
    PointFVectorVector ret = new PointFVectorVector(pdfcorePINVOKE.Annot_GetInkPointsList(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The nested collection is passed by handle, and the caller keeps ownership of its wrapper.
  /// </summary>
  public void SetInkPointsList(PointFVectorVector pointslist) {
    pdfcorePINVOKE.Annot_SetInkPointsList(swigCPtr, PointFVectorVector.getCPtr(pointslist));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The rotation is cast from int without validation, as in GetBlendMode.
  /// </summary>
  public PDRotate GetWidgetRotate() {
    PDRotate ret = (PDRotate)pdfcorePINVOKE.Annot_GetWidgetRotate(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidgetRotate(PDRotate rotate) {
    pdfcorePINVOKE.Annot_SetWidgetRotate(swigCPtr, (int)rotate);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDAnnotBorderStyle GetWidgetBorderStyle() {
    PDAnnotBorderStyle ret = new PDAnnotBorderStyle(pdfcorePINVOKE.Annot_GetWidgetBorderStyle(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidgetBorderStyle(PDAnnotBorderStyle borderStyle) {
    pdfcorePINVOKE.Annot_SetWidgetBorderStyle(swigCPtr, PDAnnotBorderStyle.getCPtr(borderStyle));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Widget colors below are packed uints forwarded unchanged, just like GetColor.
  /// </summary>
  public uint GetWidgetBorderColor() {
    uint ret = pdfcorePINVOKE.Annot_GetWidgetBorderColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidgetBorderColor(uint color) {
    pdfcorePINVOKE.Annot_SetWidgetBorderColor(swigCPtr, color);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetWidgetBackgroundColor() {
    uint ret = pdfcorePINVOKE.Annot_GetWidgetBackgroundColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidgetBackgroundColor(uint color) {
    pdfcorePINVOKE.Annot_SetWidgetBackgroundColor(swigCPtr, color);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise each call makes a new owning Font, which the caller
  /// should dispose.
  /// </summary>
  public Font GetWidgetFont() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetWidgetFont(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Font(cPtr, true);
  }

  public void SetWidgetFont(Font font) {
    pdfcorePINVOKE.Annot_SetWidgetFont(swigCPtr, Font.getCPtr(font));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetWidgetFontSize() {
    float ret = pdfcorePINVOKE.Annot_GetWidgetFontSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The font size float is forwarded without a range check on this side.
  /// </summary>
  public void SetWidgetFontSize(float fontSize) {
    pdfcorePINVOKE.Annot_SetWidgetFontSize(swigCPtr, fontSize);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetWidgetFontColor() {
    uint ret = pdfcorePINVOKE.Annot_GetWidgetFontColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidgetFontColor(uint color) {
    pdfcorePINVOKE.Annot_SetWidgetFontColor(swigCPtr, color);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a new owning FormField. This class has no matching
  /// setter.
  /// </summary>
  public FormField GetWidgetParent() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetWidgetParent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new FormField(cPtr, true);
  }

  /// <summary>
  /// Free-text accessors follow. Rotation and quadding are enums cast to and from int without
  /// validation.
  /// </summary>
  public PDRotate GetFreeTextRotate() {
    PDRotate ret = (PDRotate)pdfcorePINVOKE.Annot_GetFreeTextRotate(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextRotate(PDRotate rotate) {
    pdfcorePINVOKE.Annot_SetFreeTextRotate(swigCPtr, (int)rotate);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDQuadding GetFreeTextQuadding() {
    PDQuadding ret = (PDQuadding)pdfcorePINVOKE.Annot_GetFreeTextQuadding(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextQuadding(PDQuadding quadding) {
    pdfcorePINVOKE.Annot_SetFreeTextQuadding(swigCPtr, (int)quadding);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDAnnotBorderStyle GetFreeTextBorderStyle() {
    PDAnnotBorderStyle ret = new PDAnnotBorderStyle(pdfcorePINVOKE.Annot_GetFreeTextBorderStyle(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextBorderStyle(PDAnnotBorderStyle borderStyle) {
    pdfcorePINVOKE.Annot_SetFreeTextBorderStyle(swigCPtr, PDAnnotBorderStyle.getCPtr(borderStyle));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Always returns a new owning PDAnnotBorderEffect, with no zero test.
  /// </summary>
  public PDAnnotBorderEffect GetFreeTextBorderEffect() {
    PDAnnotBorderEffect ret = new PDAnnotBorderEffect(pdfcorePINVOKE.Annot_GetFreeTextBorderEffect(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextBorderEffect(PDAnnotBorderEffect borderEffect) {
    pdfcorePINVOKE.Annot_SetFreeTextBorderEffect(swigCPtr, PDAnnotBorderEffect.getCPtr(borderEffect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null for a zero pointer, otherwise a new owning Font, as in GetWidgetFont.
  /// </summary>
  public Font GetFreeTextFont() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetFreeTextFont(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Font(cPtr, true);
  }

  public void SetFreeTextFont(Font font) {
    pdfcorePINVOKE.Annot_SetFreeTextFont(swigCPtr, Font.getCPtr(font));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFreeTextFontColor() {
    uint ret = pdfcorePINVOKE.Annot_GetFreeTextFontColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextFontColor(uint fontColor) {
    pdfcorePINVOKE.Annot_SetFreeTextFontColor(swigCPtr, fontColor);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetFreeTextBorderColor() {
    uint ret = pdfcorePINVOKE.Annot_GetFreeTextBorderColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextBorderColor(uint borderColor) {
    pdfcorePINVOKE.Annot_SetFreeTextBorderColor(swigCPtr, borderColor);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFreeTextFontSize() {
    float ret = pdfcorePINVOKE.Annot_GetFreeTextFontSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextFontSize(float fontSize) {
    pdfcorePINVOKE.Annot_SetFreeTextFontSize(swigCPtr, fontSize);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The line ending is exchanged as a plain string, and this class does not check its value.
  /// </summary>
  public string GetFreeTextLineEnding() {
    string ret = pdfcorePINVOKE.Annot_GetFreeTextLineEnding(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextLineEnding(string endPointStyle) {
    pdfcorePINVOKE.Annot_SetFreeTextLineEnding(swigCPtr, endPointStyle);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owning RectF unconditionally, like GetRect.
  /// </summary>
  public RectF GetFreeTextRectDifferences() {
    RectF ret = new RectF(pdfcorePINVOKE.Annot_GetFreeTextRectDifferences(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextRectDifferences(RectF differences) {
    pdfcorePINVOKE.Annot_SetFreeTextRectDifferences(swigCPtr, RectF.getCPtr(differences));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The page point is passed by handle, and the uint character index it returns is not
  /// range-checked here before a caller passes it on to index-taking methods such as
  /// GetFreeTextCharQuad.
  /// </summary>
  public uint HitTestFreeTextChar(PointF pagePt) {
    uint ret = pdfcorePINVOKE.Annot_HitTestFreeTextChar(swigCPtr, PointF.getCPtr(pagePt));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index is forwarded unchecked, so an index past the last character is left to native code.
  /// Any failure it signals surfaces through the pending-exception check that follows.
  /// </summary>
  public Quad GetFreeTextCharQuad(uint index) {
    Quad ret = new Quad(pdfcorePINVOKE.Annot_GetFreeTextCharQuad(swigCPtr, index), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gives the line count, which callers can use to bound lineIndex before calling
  /// GetFreeTextFirstCharOnLine; no such bound is enforced here.
  /// </summary>
  public uint GetFreeTextNumLines() {
    uint ret = pdfcorePINVOKE.Annot_GetFreeTextNumLines(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetFreeTextLineSpacing() {
    float ret = pdfcorePINVOKE.Annot_GetFreeTextLineSpacing(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextLineSpacing(float lineSpacing) {
    pdfcorePINVOKE.Annot_SetFreeTextLineSpacing(swigCPtr, lineSpacing);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFreeTextCharSpacing() {
    float ret = pdfcorePINVOKE.Annot_GetFreeTextCharSpacing(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFreeTextCharSpacing(float charSpacing) {
    pdfcorePINVOKE.Annot_SetFreeTextCharSpacing(swigCPtr, charSpacing);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps a line index to a character index. The lineIndex is not range-checked on the managed
  /// side.
  /// </summary>
  public uint GetFreeTextFirstCharOnLine(uint lineIndex) {
    uint ret = pdfcorePINVOKE.Annot_GetFreeTextFirstCharOnLine(swigCPtr, lineIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a character index to a line index. The charIndex goes to native code unchecked.
  /// </summary>
  public uint GetFreeTextLineWithChar(uint charIndex) {
    uint ret = pdfcorePINVOKE.Annot_GetFreeTextLineWithChar(swigCPtr, charIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer, otherwise a new owning FileSpec.
  /// </summary>
  public FileSpec GetFileAttachmentFileSpec() {
    IntPtr cPtr = pdfcorePINVOKE.Annot_GetFileAttachmentFileSpec(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new FileSpec(cPtr, true);
  }

  /// <summary>
  /// The FileSpec is passed by handle. A null argument sends a zero handle, and the caller's
  /// wrapper keeps its ownership flag.
  /// </summary>
  public void SetFileAttachmentFileSpec(FileSpec fileSpec) {
    pdfcorePINVOKE.Annot_SetFileAttachmentFileSpec(swigCPtr, FileSpec.getCPtr(fileSpec));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetFileAttachmentIconName() {
    string ret = pdfcorePINVOKE.Annot_GetFileAttachmentIconName(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFileAttachmentIconName(string iconName) {
    pdfcorePINVOKE.Annot_SetFileAttachmentIconName(swigCPtr, iconName);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a new native annotation, which this wrapper owns. The pending-exception check runs
  /// only after this(...) has already stored the pointer with ownership set.
  /// </summary>
  public Annot() : this(pdfcorePINVOKE.new_Annot__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: this wrapper owns the object that new_Annot__SWIG_1 returns for rhs's
  /// handle. rhs keeps its own ownership, and a null rhs sends a zero handle.
  /// </summary>
  public Annot(Annot rhs) : this(pdfcorePINVOKE.new_Annot__SWIG_1(Annot.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
