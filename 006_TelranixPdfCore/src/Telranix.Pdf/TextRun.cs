/*
 * Wraps one native text run and forwards edits and queries to pdfcorePINVOKE: its characters,
 * font, graphics and text state, matrices and geometry. Ownership uses the same flag scheme as the
 * other disposable wrappers here. Owning wrappers delete the native run on Dispose or
 * finalization, and swigRelease hands the pointer off. A run comes from Create, either
 * constructor, Copy or MakeEmptyCopy. Pointer-returning getters give null for a zero pointer.
 * Matrix, RectF, Quad and PDETextState results are wrapped directly with ownership true.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class TextRun : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// This is the ownership flag read by Dispose. It is cleared before a delete or a handoff, so the
  /// native run is deleted through this wrapper at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal TextRun(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TextRun obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: a run from Create holds the flag true, so the first release succeeds, zeroes the
  /// stored handle through Dispose and returns the old one. A second release throws, because the
  /// flag is now false.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(TextRun obj) {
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

  ~TextRun() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native run is deleted only when the handle is non-zero and owned. The handle is then
  /// zeroed, so repeated calls do nothing, and the disposing argument is not read.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_TextRun(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// This static factory returns null when native code gives a zero pointer. The parameterless
  /// constructor, by contrast, always yields an object unless it throws.
  /// </summary>
  public static TextRun Create() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_Create();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  /// <summary>
  /// Copy and MakeEmptyCopy each return a new owning wrapper. The result must be disposed
  /// separately from this run, or it is left to its finalizer.
  /// </summary>
  public TextRun Copy() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_Copy(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  public TextRun MakeEmptyCopy() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_MakeEmptyCopy(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new TextRun(cPtr, true);
  }

  /// <summary>
  /// This is an overload, not an override of object.Equals, so == and collections still compare
  /// wrapper references. A null argument reaches native code as a zero handle through getCPtr.
  /// </summary>
  public bool Equals(TextRun that) {
    bool ret = pdfcorePINVOKE.TextRun_Equals(swigCPtr, TextRun.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void InsertChars(uint index, string chars) {
    pdfcorePINVOKE.TextRun_InsertChars(swigCPtr, index, chars);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendChars(string chars) {
    pdfcorePINVOKE.TextRun_AppendChars(swigCPtr, chars);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveChars(uint index, uint numChars) {
    pdfcorePINVOKE.TextRun_RemoveChars(swigCPtr, index, numChars);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The UnicodeChars methods send the same kind of string argument as InsertChars and AppendChars,
  /// but to separate native functions. The method chosen decides how native code treats the string.
  /// </summary>
  public void InsertUnicodeChars(uint index, string unicodeChars) {
    pdfcorePINVOKE.TextRun_InsertUnicodeChars(swigCPtr, index, unicodeChars);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AppendUnicodeChars(string unicodeChars) {
    pdfcorePINVOKE.TextRun_AppendUnicodeChars(swigCPtr, unicodeChars);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public GState GetGState() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_GetGState(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer gives null. Otherwise each call returns a new owning GState wrapper.
    return (cPtr == global::System.IntPtr.Zero) ? null : new GState(cPtr, true);
  }

  public void SetGState(GState gState) {
    // The GState goes in by getCPtr, so the caller's wrapper keeps its ownership and remains the
    // one to dispose.
    pdfcorePINVOKE.TextRun_SetGState(swigCPtr, GState.getCPtr(gState));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDETextState GetTextState() {
    // There is no zero check, so this always returns an object. The wrapper is built before the
    // pending-exception check, so it exists even when that check then throws.
    PDETextState ret = new PDETextState(pdfcorePINVOKE.TextRun_GetTextState(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextState(PDETextState textState) {
    pdfcorePINVOKE.TextRun_SetTextState(swigCPtr, PDETextState.getCPtr(textState));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Font GetFont() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_GetFont(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Font(cPtr, true);
  }

  public void SetFont(Font font) {
    pdfcorePINVOKE.TextRun_SetFont__SWIG_0(swigCPtr, Font.getCPtr(font));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two SetFont overloads call distinct native functions. Only this one also sets a size,
  /// whereas SetFontSize changes the size alone.
  /// </summary>
  public void SetFont(Font font, float fontSize) {
    pdfcorePINVOKE.TextRun_SetFont__SWIG_1(swigCPtr, Font.getCPtr(font), fontSize);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public float GetFontSize() {
    float ret = pdfcorePINVOKE.TextRun_GetFontSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFontSize(float fontSize) {
    pdfcorePINVOKE.TextRun_SetFontSize(swigCPtr, fontSize);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Matrix GetTextMatrix() {
    // GetTextMatrix and GetMatrix read through different native functions, as do their setters, so
    // they are not interchangeable.
    Matrix ret = new Matrix(pdfcorePINVOKE.TextRun_GetTextMatrix(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTextMatrix(Matrix textMatrix) {
    pdfcorePINVOKE.TextRun_SetTextMatrix(swigCPtr, Matrix.getCPtr(textMatrix));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumChars() {
    uint ret = pdfcorePINVOKE.TextRun_GetNumChars(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetCharsRect(uint begindex, uint endindex) {
    // Like the quad and bounding-box getters below, the native result is wrapped without a zero
    // check, so a non-null object is always returned.
    RectF ret = new RectF(pdfcorePINVOKE.TextRun_GetCharsRect(swigCPtr, begindex, endindex), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quad GetCharQuad(uint index) {
    Quad ret = new Quad(pdfcorePINVOKE.TextRun_GetCharQuad(swigCPtr, index), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quad GetOutlineQuad(uint index) {
    Quad ret = new Quad(pdfcorePINVOKE.TextRun_GetOutlineQuad(swigCPtr, index), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetText() {
    string ret = pdfcorePINVOKE.TextRun_GetText(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetNthUnicode and GetNthCharCode both return a string for one character index, each through
  /// its own native function.
  /// </summary>
  public string GetNthUnicode(uint charindex) {
    string ret = pdfcorePINVOKE.TextRun_GetNthUnicode(swigCPtr, charindex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetNthCharCode(uint charindex) {
    string ret = pdfcorePINVOKE.TextRun_GetNthCharCode(swigCPtr, charindex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetGlyphIndex(uint charindex) {
    uint ret = pdfcorePINVOKE.TextRun_GetGlyphIndex(swigCPtr, charindex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetBBox() {
    RectF ret = new RectF(pdfcorePINVOKE.TextRun_GetBBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetMatrix() {
    Matrix ret = new Matrix(pdfcorePINVOKE.TextRun_GetMatrix(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMatrix(Matrix matrix) {
    pdfcorePINVOKE.TextRun_SetMatrix(swigCPtr, Matrix.getCPtr(matrix));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Element GetParent() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.TextRun_GetParent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Each call creates a new owning Element, even for the same parent, so two results never
    // compare equal by reference.
    return (cPtr == global::System.IntPtr.Zero) ? null : new Element(cPtr, true);
  }

  public bool IsCharWhitespace(uint index) {
    bool ret = pdfcorePINVOKE.TextRun_IsCharWhitespace(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Construction never yields null. If native code returned a zero pointer, the wrapper would hold
  /// a zero handle, and Dispose skips a zero handle.
  /// </summary>
  public TextRun() : this(pdfcorePINVOKE.new_TextRun__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This is the copy constructor. A null rhs reaches native code as a zero handle through getCPtr.
  /// </summary>
  public TextRun(TextRun rhs) : this(pdfcorePINVOKE.new_TextRun__SWIG_1(TextRun.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
