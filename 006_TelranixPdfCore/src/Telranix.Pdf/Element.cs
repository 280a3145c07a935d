/*
 * Wraps one native drawing element and forwards every read and edit through pdfcorePINVOKE,
 * rethrowing any native error left pending after each call. Elements come from the static Create*
 * and LayoutText factories, from Copy, or from the constructors. Getters that return other native
 * objects wrap each result in a fresh owning wrapper, so the caller should dispose every returned
 * object. The Container*, Path*, Text*, XObject, Shading and Image* groups are named for the kinds
 * of element the factories build, and GetElementType reports which kind an element is.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Element : global::System.IDisposable {
  /// <summary>
  /// HandleRef to the native element. It holds this wrapper, so the GC cannot finalize the instance
  /// during a native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether Dispose deletes the native element. Every factory and getter here that builds an
  /// Element passes true.
  /// </summary>
  protected bool swigCMemOwn;

  internal Element(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null Element argument reaches native code as a null pointer
  /// rather than failing in .NET.
  /// </summary>
  internal static HandleRef getCPtr(Element obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Moves ownership out. Afterwards this wrapper's handle is zero and the native element is not
  /// deleted, and the returned HandleRef is the caller's to manage. It throws when the wrapper does
  /// not own its memory.
  /// </summary>
  internal static HandleRef swigRelease(Element obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      // Dispose now sees swigCMemOwn as false, so it skips delete_Element and only clears the
      // handle.
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// Finalizer path: it frees the native element when no Dispose ran before collection.
  /// </summary>
  ~Element() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes concurrent Dispose calls so delete_Element runs at most once per native element.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is cleared before the delete, so a later Dispose finds nothing to free. The
        // handle is zeroed in both branches.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Element(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds a container from a tag and a dictionary Object, and a null dict passes a zero handle.
  /// Like every factory here, a zero native result returns null instead of a wrapper, so callers
  /// must check for null.
  /// </summary>
  public static Element CreateContainer(string tag, Object dict) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_CreateContainer(tag, Object.getCPtr(dict));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// CreatePath and CreateText take no arguments and give an owning element that the Path* or Text*
  /// methods then fill.
  /// </summary>
  public static Element CreatePath() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_CreatePath();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  public static Element CreateText() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_CreateText();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// The XObject and Shading are passed by handle. The new element is a separate wrapper that must
  /// be disposed on its own.
  /// </summary>
  public static Element CreateXObject(XObject xobject) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_CreateXObject(XObject.getCPtr(xobject));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  public static Element CreateShading(Shading shading) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_CreateShading(Shading.getCPtr(shading));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// Lays text out inside box using the font info, size and color. alignment is passed as its int
  /// enum value. The result is null when native code returns no element.
  /// </summary>
  public static Element LayoutText(Document doc, string text, RectF box, PDFontInfo fontInfo, float fontSize, uint fontColor, PDETextAlign alignment) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_LayoutText__SWIG_0(Document.getCPtr(doc), text, RectF.getCPtr(box), PDFontInfo.getCPtr(fontInfo), fontSize, fontColor, (int)alignment);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// Same as the overload above, but no alignment argument is sent, so alignment is left to the
  /// native overload.
  /// </summary>
  public static Element LayoutText(Document doc, string text, RectF box, PDFontInfo fontInfo, float fontSize, uint fontColor) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_LayoutText__SWIG_1(Document.getCPtr(doc), text, RectF.getCPtr(box), PDFontInfo.getCPtr(fontInfo), fontSize, fontColor);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// Returns a new owning wrapper around the native result for this element. Dispose it separately
  /// from this one.
  /// </summary>
  public Element Copy() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_Copy(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  /// <summary>
  /// Compares through native code. This is an overload taking Element, so object.Equals,
  /// GetHashCode and == still use reference identity.
  /// </summary>
  public bool Equals(Element that) {
    bool ret = pdfcorePINVOKE.Element_Equals(swigCPtr, Element.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast straight to PDEElementType. C# accepts values outside the enum's named
  /// members without error, so callers should handle unknown values.
  /// </summary>
  public PDEElementType GetElementType() {
    int ret = pdfcorePINVOKE.Element_GetElementType(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (PDEElementType)ret;
  }

  /// <summary>
  /// Value results such as the bounding box, quad and matrix are wrapped directly with no null
  /// check, unlike pointer results, which may become null.
  /// </summary>
  public RectF GetBBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Element_GetBBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quad GetQuad() {
    Quad ret = new Quad(pdfcorePINVOKE.Element_GetQuad(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when native code returns a zero pointer. Otherwise it is a new wrapper the caller owns.
  /// </summary>
  public Clip GetClip() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetClip(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Clip(cPtr, true);
  }

  /// <summary>
  /// Setters here pass their argument by handle, and a null argument arrives as a zero handle.
  /// </summary>
  public void SetClip(Clip clip) {
    pdfcorePINVOKE.Element_SetClip(swigCPtr, Clip.getCPtr(clip));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public GState GetGState() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetGState(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new GState(cPtr, true);
  }

  public void SetGState(GState gstate) {
    pdfcorePINVOKE.Element_SetGState(swigCPtr, GState.getCPtr(gstate));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Matrix GetMatrix() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Element_GetMatrix(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(Matrix matrix) {
    pdfcorePINVOKE.Element_SetMatrix(swigCPtr, Matrix.getCPtr(matrix));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool HitTest(PointF point) {
    bool ret = pdfcorePINVOKE.Element_HitTest(swigCPtr, PointF.getCPtr(point));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Container tag and dictionary accessors. GetContainerDict and GetContainerContent return null
  /// for a zero native pointer, so check before use.
  /// </summary>
  public string GetContainerTag() {
    string ret = pdfcorePINVOKE.Element_GetContainerTag(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetContainerTag(string tag) {
    pdfcorePINVOKE.Element_SetContainerTag(swigCPtr, tag);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Object GetContainerDict() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetContainerDict(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void SetContainerDict(Object dict) {
    pdfcorePINVOKE.Element_SetContainerDict(swigCPtr, Object.getCPtr(dict));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Content GetContainerContent() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetContainerContent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Content(cPtr, true);
  }

  /// <summary>
  /// Null on a zero native pointer. IsVisibleInContext below checks this element against a given
  /// OCContext.
  /// </summary>
  public OCMembership GetContainerOCMembership() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetContainerOCMembership(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new OCMembership(cPtr, true);
  }

  public bool IsVisibleInContext(OCContext context) {
    bool ret = pdfcorePINVOKE.Element_IsVisibleInContext(swigCPtr, OCContext.getCPtr(context));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Place tag and dictionary accessors. They follow the same null and ownership rules as the
  /// container ones.
  /// </summary>
  public string GetPlaceTag() {
    string ret = pdfcorePINVOKE.Element_GetPlaceTag(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPlaceTag(string tag) {
    pdfcorePINVOKE.Element_SetPlaceTag(swigCPtr, tag);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Object GetPlaceDict() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetPlaceDict(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public void SetPlaceDict(Object dict) {
    pdfcorePINVOKE.Element_SetPlaceDict(swigCPtr, Object.getCPtr(dict));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The paint operator travels as a raw int in both directions, with no enum or range check in
  /// .NET.
  /// </summary>
  public int GetPathPaintOp() {
    int ret = pdfcorePINVOKE.Element_GetPathPaintOp(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPathPaintOp(int paintOp) {
    pdfcorePINVOKE.Element_SetPathPaintOp(swigCPtr, paintOp);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// GetPathSegment takes indexes from 0 to this count minus 1. The index is not checked in .NET,
  /// and an error reported by native code is rethrown after the call.
  /// </summary>
  public uint GetPathNumSegments() {
    uint ret = pdfcorePINVOKE.Element_GetPathNumSegments(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a new owning PDEPathSegment that is never null.
  /// </summary>
  public PDEPathSegment GetPathSegment(uint index) {
    PDEPathSegment ret = new PDEPathSegment(pdfcorePINVOKE.Element_GetPathSegment(swigCPtr, index), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Segment-building calls. Points, rectangles and segments are passed by handle, and a null one
  /// arrives as a zero handle.
  /// </summary>
  public void PathAddSegment(PDEPathSegment segment) {
    pdfcorePINVOKE.Element_PathAddSegment(swigCPtr, PDEPathSegment.getCPtr(segment));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathMoveTo(PointF to) {
    pdfcorePINVOKE.Element_PathMoveTo(swigCPtr, PointF.getCPtr(to));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathLineTo(PointF to) {
    pdfcorePINVOKE.Element_PathLineTo(swigCPtr, PointF.getCPtr(to));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathCurveTo(PointF c0, PointF c1, PointF to) {
    pdfcorePINVOKE.Element_PathCurveTo(swigCPtr, PointF.getCPtr(c0), PointF.getCPtr(c1), PointF.getCPtr(to));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathVCurveTo(PointF c0, PointF to) {
    pdfcorePINVOKE.Element_PathVCurveTo(swigCPtr, PointF.getCPtr(c0), PointF.getCPtr(to));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathYCurveTo(PointF c1, PointF to) {
    pdfcorePINVOKE.Element_PathYCurveTo(swigCPtr, PointF.getCPtr(c1), PointF.getCPtr(to));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathRect(RectF rect) {
    pdfcorePINVOKE.Element_PathRect(swigCPtr, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void PathClose() {
    pdfcorePINVOKE.Element_PathClose(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index is passed unchecked, so reread GetPathNumSegments after removing before iterating
  /// again.
  /// </summary>
  public void PathRemoveSegment(uint index) {
    pdfcorePINVOKE.Element_PathRemoveSegment(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Text runs are indexed from 0 to this count minus 1. GetTextRun, TextInsertRun, TextRemoveRun
  /// and TextSplitRun take indexes in this range.
  /// </summary>
  public uint GetTextNumRuns() {
    uint ret = pdfcorePINVOKE.Element_GetTextNumRuns(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when native code returns a zero pointer for index.
  /// </summary>
  public TextRun GetTextRun(uint index) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetTextRun(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  /// <summary>
  /// Returns null when native code returns no run for pagePt.
  /// </summary>
  public TextRun GetTextRunAtPoint(PointF pagePt) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetTextRunAtPoint(swigCPtr, PointF.getCPtr(pagePt));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  /// <summary>
  /// run is passed by handle. This wrapper keeps its own ownership flag after the call.
  /// </summary>
  public void TextInsertRun(uint index, TextRun run) {
    pdfcorePINVOKE.Element_TextInsertRun(swigCPtr, index, TextRun.getCPtr(run));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void TextRemoveRun(uint index) {
    pdfcorePINVOKE.Element_TextRemoveRun(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Splits run itemIndex at charIndex. Both indexes are passed unchecked.
  /// </summary>
  public void TextSplitRun(uint itemIndex, uint charIndex) {
    pdfcorePINVOKE.Element_TextSplitRun(swigCPtr, itemIndex, charIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Knockout flag of a text element, read and written as a plain bool.
  /// </summary>
  public bool GetTextKnockout() {
    bool ret = pdfcorePINVOKE.Element_GetTextKnockout(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextKnockout(bool knockout) {
    pdfcorePINVOKE.Element_SetTextKnockout(swigCPtr, knockout);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// XObject and Shading getters return null on a zero native pointer and otherwise a new owning
  /// wrapper.
  /// </summary>
  public XObject GetXObject() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetXObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new XObject(cPtr, true);
  }

  public void SetXObject(XObject xobject) {
    pdfcorePINVOKE.Element_SetXObject(swigCPtr, XObject.getCPtr(xobject));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Shading GetShading() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetShading(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Shading(cPtr, true);
  }

  public void SetShading(Shading shading) {
    pdfcorePINVOKE.Element_SetShading(swigCPtr, Shading.getCPtr(shading));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IsImage, GetImageAttrs and GetImageColorSpace read this element's image data. The attributes
  /// come back without a null check, while the color space may be null.
  /// </summary>
  public bool IsImage() {
    bool ret = pdfcorePINVOKE.Element_IsImage(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDEImageAttrs GetImageAttrs() {
    PDEImageAttrs ret = new PDEImageAttrs(pdfcorePINVOKE.Element_GetImageAttrs(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpace GetImageColorSpace() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Element_GetImageColorSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  /// <summary>
  /// Default and copy constructors wrap a new native element and own it. A null rhs passes a zero
  /// handle to the native copy.
  /// </summary>
  public Element() : this(pdfcorePINVOKE.new_Element__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Element(Element rhs) : this(pdfcorePINVOKE.new_Element__SWIG_1(Element.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Renders this element with render_ctx into a new Bitmap that the caller owns. The result is
  /// wrapped without a null check.
  /// </summary>
  public Bitmap ImageRenderBitmap(RenderContext render_ctx) {
    Bitmap ret = new Bitmap(pdfcorePINVOKE.Element_ImageRenderBitmap(swigCPtr, RenderContext.getCPtr(render_ctx)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
