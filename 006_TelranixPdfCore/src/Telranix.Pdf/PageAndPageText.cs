/*
 * Wraps native PDF pages, their text layer and single text characters in .NET classes that each
 * hold a native pointer and a flag saying whether the wrapper owns it. Every public method
 * forwards to pdfcorePINVOKE and then checks SWIGPendingException, so an error recorded on the
 * native side is rethrown as a .NET exception right after the call. Objects handed back by methods
 * are new wrappers created with ownership set, so the caller must dispose them. Render(Bitmap)
 * locks the bitmap's pixels and delegates to the raw-buffer Render, and DrawThumbnail sizes a new
 * bitmap from the device-space page box before rendering into it.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Page : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef so the garbage collector keeps this wrapper alive for
  /// the length of each P/Invoke call; it is replaced by a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native object; false for borrowed pointers or
  /// after ownership has been handed to native code through swigRelease.
  /// </summary>
  protected bool swigCMemOwn;

  internal Page(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives a zero handle for a null wrapper, so native calls receive a null pointer instead of the
  /// managed side throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Page obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller: the flag is cleared before Dispose, so
  /// Dispose only zeroes this wrapper's handle and deletes nothing, while the returned HandleRef
  /// still carries the original pointer. It throws when the wrapper does not own its memory, so
  /// ownership cannot be given away twice.
  /// </summary>
  internal static HandleRef swigRelease(Page obj) {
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
  /// Finalizer path for wrappers that were never disposed; it runs the same cleanup with disposing
  /// false.
  /// </summary>
  ~Page() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer is skipped for this instance.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises an explicit Dispose with any other Dispose call on the same instance. The
  /// zero-handle test makes repeated calls do nothing, and clearing the flag before delete_Page
  /// means the native object is deleted at most once. The disposing argument does not change what
  /// is done.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Page(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.Page_GetPdfObject(swigCPtr);
    // Native errors are not thrown across the interop boundary; they are left pending and
    // converted here, before the returned pointer is used.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer comes back as null; any other pointer becomes a new owning Object wrapper
    // that deletes the native object when disposed.
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public Content GetContent() {
    IntPtr cPtr = pdfcorePINVOKE.Page_GetContent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Content(cPtr, true);
  }

  public bool IsContentModified() {
    bool ret = pdfcorePINVOKE.Page_IsContentModified(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the content-modified state on the native page, which IsContentModified then reports.
  /// </summary>
  public void SetContentModified(bool modified) {
    pdfcorePINVOKE.Page_SetContentModified__SWIG_0(swigCPtr, modified);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Calls a separate native entry point rather than passing a value, so the state it sets is
  /// decided natively.
  /// </summary>
  public void SetContentModified() {
    pdfcorePINVOKE.Page_SetContentModified__SWIG_1(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void FlushModifiedContent() {
    pdfcorePINVOKE.Page_FlushModifiedContent(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetPageIndex() {
    uint ret = pdfcorePINVOKE.Page_GetPageIndex(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDRotate GetRotate() {
    // The native int is cast straight to PDRotate; a C# enum cast does not check the value, so an
    // int with no matching member still passes through.
    PDRotate ret = (PDRotate)pdfcorePINVOKE.Page_GetRotate(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotate(PDRotate rotate) {
    pdfcorePINVOKE.Page_SetRotate(swigCPtr, (int)rotate);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectF GetCropBox() {
    // The returned rectangle is a new owning wrapper; the caller disposes it. The same holds for
    // every box getter below.
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetCropBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCropBox(RectF box) {
    // The box is passed by handle; a null box reaches native code as a zero pointer because
    // RectF.getCPtr maps null that way.
    pdfcorePINVOKE.Page_SetCropBox(swigCPtr, RectF.getCPtr(box));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectF GetMediaBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetMediaBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMediaBox(RectF box) {
    pdfcorePINVOKE.Page_SetMediaBox(swigCPtr, RectF.getCPtr(box));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectF GetArtBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetArtBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetArtBox(RectF box) {
    pdfcorePINVOKE.Page_SetArtBox(swigCPtr, RectF.getCPtr(box));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectF GetBleedBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetBleedBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBleedBox(RectF box) {
    pdfcorePINVOKE.Page_SetBleedBox(swigCPtr, RectF.getCPtr(box));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectF GetTrimBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetTrimBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTrimBox(RectF box) {
    pdfcorePINVOKE.Page_SetTrimBox(swigCPtr, RectF.getCPtr(box));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only here: unlike the other boxes there is no matching setter.
  /// </summary>
  public RectF GetPageBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetPageBox(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetUserUnitSize() {
    float ret = pdfcorePINVOKE.Page_GetUserUnitSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUserUnitSize(float unitSize) {
    pdfcorePINVOKE.Page_SetUserUnitSize(swigCPtr, unitSize);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Maps page space to device space for the given zoom, rotation and dpi. The shorter overloads
  /// call distinct native entry points, so an omitted dpi, rotation or zoom takes a native default,
  /// not a value chosen in C#.
  /// </summary>
  public Matrix GetPageToDevSpaceMatrix(float zoom, PDRotate rotate, float dpi) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetPageToDevSpaceMatrix__SWIG_0(swigCPtr, zoom, (int)rotate, dpi), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetPageToDevSpaceMatrix(float zoom, PDRotate rotate) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetPageToDevSpaceMatrix__SWIG_1(swigCPtr, zoom, (int)rotate), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetPageToDevSpaceMatrix(float zoom) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetPageToDevSpaceMatrix__SWIG_2(swigCPtr, zoom), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetPageToDevSpaceMatrix() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetPageToDevSpaceMatrix__SWIG_3(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps device space back to page space for the same parameters, so it is used for the opposite
  /// direction from GetPageToDevSpaceMatrix.
  /// </summary>
  public Matrix GetDevToPageSpaceMatrix(float zoom, PDRotate rotate, float dpi) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetDevToPageSpaceMatrix__SWIG_0(swigCPtr, zoom, (int)rotate, dpi), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetDevToPageSpaceMatrix(float zoom, PDRotate rotate) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetDevToPageSpaceMatrix__SWIG_1(swigCPtr, zoom, (int)rotate), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetDevToPageSpaceMatrix(float zoom) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetDevToPageSpaceMatrix__SWIG_2(swigCPtr, zoom), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Matrix GetDevToPageSpaceMatrix() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Page_GetDevToPageSpaceMatrix__SWIG_3(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Page box expressed in device space for the given view. DrawThumbnail calls the two-argument
  /// form at zoom 1 to measure the page before it scales it.
  /// </summary>
  public RectF GetDevSpacePageBox(float zoom, PDRotate rotate, float dpi) {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetDevSpacePageBox__SWIG_0(swigCPtr, zoom, (int)rotate, dpi), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetDevSpacePageBox(float zoom, PDRotate rotate) {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetDevSpacePageBox__SWIG_1(swigCPtr, zoom, (int)rotate), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetDevSpacePageBox(float zoom) {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetDevSpacePageBox__SWIG_2(swigCPtr, zoom), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF GetDevSpacePageBox() {
    RectF ret = new RectF(pdfcorePINVOKE.Page_GetDevSpacePageBox__SWIG_3(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumAnnots() {
    uint ret = pdfcorePINVOKE.Page_GetNumAnnots(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null when the native call returns a zero pointer; otherwise a new owning Annot wrapper that
  /// the caller disposes.
  /// </summary>
  public Annot GetAnnot(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.Page_GetAnnot(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Annot(cPtr, true);
  }

  /// <summary>
  /// The annotation is passed by its handle only; this method leaves the Annot wrapper's ownership
  /// flag unchanged.
  /// </summary>
  public void AddAnnot(Annot annot) {
    pdfcorePINVOKE.Page_AddAnnot(swigCPtr, Annot.getCPtr(annot));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts at the given position in the page's annotation list instead of appending as AddAnnot
  /// does.
  /// </summary>
  public void InsertAnnot(uint insertAt, Annot annot) {
    pdfcorePINVOKE.Page_InsertAnnot(swigCPtr, insertAt, Annot.getCPtr(annot));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAnnot(Annot annot) {
    pdfcorePINVOKE.Page_RemoveAnnot(swigCPtr, Annot.getCPtr(annot));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes by position, where RemoveAnnot locates the annotation by its handle.
  /// </summary>
  public void RemoveAnnotByIndex(uint index) {
    pdfcorePINVOKE.Page_RemoveAnnotByIndex(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetAnnotIndex(Annot annot) {
    uint ret = pdfcorePINVOKE.Page_GetAnnotIndex(swigCPtr, Annot.getCPtr(annot));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Text layer of this page as a new owning PageText wrapper, or null for a zero pointer.
  /// </summary>
  public PageText GetPageText() {
    IntPtr cPtr = pdfcorePINVOKE.Page_GetPageText(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new PageText(cPtr, true);
  }

  /// <summary>
  /// The returned Document wrapper is created with ownership set, like the other pointer getters in
  /// this class.
  /// </summary>
  public Document GetDocument() {
    IntPtr cPtr = pdfcorePINVOKE.Page_GetDocument(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Document(cPtr, true);
  }

  /// <summary>
  /// The native page is allocated in the constructor initializer before the pending-error check, so
  /// if the check throws, the wrapper already owns the pointer and its finalizer will run
  /// Dispose(false) on it.
  /// </summary>
  public Page() : this(pdfcorePINVOKE.new_Page__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native page from rhs through the native copy constructor; a null rhs is passed as
  /// a zero pointer.
  /// </summary>
  public Page(Page rhs) : this(pdfcorePINVOKE.new_Page__SWIG_1(Page.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Renders into a caller-supplied pixel buffer described by width, height and stride; the buffer
  /// must stay valid and pinned for the whole call. The reference-type arguments are passed by
  /// handle, so a null monitor, context or OC context reaches native code as a zero pointer.
  /// </summary>
  public void Render(uint bitmap_width, uint bitmap_height, IntPtr bitmap_pixels, int bitmap_stride, PointI view_origin, float view_zoom, PDRotate view_rotate, RectI clip_rect, uint render_flags, RenderMonitor render_monitor, RenderContext render_ctx, OCContext occontext) {
    pdfcorePINVOKE.Page_Render(swigCPtr, bitmap_width, bitmap_height, bitmap_pixels, bitmap_stride, PointI.getCPtr(view_origin), view_zoom, (int)view_rotate, RectI.getCPtr(clip_rect), render_flags, RenderMonitor.getCPtr(render_monitor), RenderContext.getCPtr(render_ctx), OCContext.getCPtr(occontext));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same parameters as the buffer render, but the output target is the native device-context
  /// handle hdc.
  /// </summary>
  public void RenderToPrintDC(IntPtr hdc, PointI view_origin, float view_zoom, PDRotate view_rotate, RectI clip_rect, uint render_flags, RenderMonitor render_monitor, RenderContext render_ctx, OCContext occontext) {
    pdfcorePINVOKE.Page_RenderToPrintDC(swigCPtr, hdc, PointI.getCPtr(view_origin), view_zoom, (int)view_rotate, RectI.getCPtr(clip_rect), render_flags, RenderMonitor.getCPtr(render_monitor), RenderContext.getCPtr(render_ctx), OCContext.getCPtr(occontext));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only ARGB8p bitmaps are accepted; the format is checked before any pixels are locked, so a
  /// wrong format throws without touching the bitmap.
  /// </summary>
  public void Render(Bitmap bitmap, PointI viewOrigin, float viewZoom, PDRotate viewRotate, RectI clipRect, uint renderFlags, RenderMonitor renderMon, RenderContext renderCtx, OCContext ocContext) {
    if (bitmap.GetPixelFormat() != Bitmap.PixelFormat.ARGB8p) {
      throw new ArgumentException("Bitmap must be in ARGB8p format");
    }
    // The size is read before locking so the width and height passed on match the locked buffer.
    SizeI size = bitmap.GetSize();
    var lockData = bitmap.LockBits();
    // The finally block unlocks the bitmap even if the native render leaves a pending error and
    // the inner Render throws.
    try {
      Render((uint)size.width, (uint)size.height, lockData.bitmap_pixels, lockData.stride,
          viewOrigin, viewZoom, viewRotate, clipRect, renderFlags, renderMon, renderCtx, ocContext);
    } finally {
      bitmap.UnlockBits();
    }
  }

  /// <summary>
  /// Picks a single zoom that fits the rotated page inside maxSize while keeping its aspect ratio.
  /// Example: a 600×800 device box at zoom 1 and a maxSize of 300×300 give xScale 0.5 and yScale
  /// 0.375, so zoom is 0.375 and the bitmap is 225×300.
  /// </summary>
  public Bitmap DrawThumbnail(SizeI maxSize, uint backgroundColor, PDRotate viewRotate, RenderContext renderCtx, OCContext ocContext) {
    RectF devPageBox = GetDevSpacePageBox(1.0f, viewRotate);
    // maxSize.width is an int divided by a float, so this is float division and gives no integer
    // truncation.
    float xScale = maxSize.width / devPageBox.GetWidth();
    float yScale = maxSize.height / devPageBox.GetHeight();
    // Taking the smaller scale makes the tighter dimension reach the limit while the other stays
    // within it.
    float zoom = Math.Min(xScale, yScale);
    // Ceiling rounds a fractional pixel size up, so the scaled page is not cut off by truncation.
    int thumbWidth = (int)Math.Ceiling(devPageBox.GetWidth() * zoom);
    int thumbHeight = (int)Math.Ceiling(devPageBox.GetHeight() * zoom);
    // A new ARGB8p bitmap filled with backgroundColor, which matches the format check in
    // Render(Bitmap).
    Bitmap thumbBitmap = new Bitmap(new SizeI(thumbWidth, thumbHeight), Bitmap.PixelFormat.ARGB8p,
      backgroundColor);
    // Renders at origin 0,0 with a clip covering the whole bitmap, render flags 0 and no monitor,
    // using the same rotation that was used to measure the page box.
    Render(thumbBitmap, new PointI(0, 0), zoom, viewRotate, new RectI(0, 0, thumbWidth, thumbHeight), 0,
      null, renderCtx, ocContext);
    // The caller owns the returned bitmap.
    return thumbBitmap;
  }
}

}
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wrapper for the text layer of a page. It follows the same ownership and pending-error scheme as
/// Page.
/// </summary>
public class PageText : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PageText(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PageText obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PageText obj) {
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

  ~PageText() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Same single-delete scheme as Page: the handle is zeroed and the flag cleared, so later calls
  /// do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PageText(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public uint GetNumChars() {
    uint ret = pdfcorePINVOKE.PageText_GetNumChars(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call returns a fresh owning PageTextChar wrapper around the native result, so repeated
  /// calls for the same index produce separate objects, each to be disposed.
  /// </summary>
  public PageTextChar GetChar(uint charindex) {
    PageTextChar ret = new PageTextChar(pdfcorePINVOKE.PageText_GetChar(swigCPtr, charindex), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point is passed by handle and the result is a character index as a uint; what is returned
  /// when no character is hit is decided natively.
  /// </summary>
  public uint HitTest(PointF point) {
    uint ret = pdfcorePINVOKE.PageText_HitTest(swigCPtr, PointF.getCPtr(point));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The search string is marshalled by P/Invoke. The result is an owning vector of text ranges
  /// that the caller disposes.
  /// </summary>
  public PageTextRangeVector Search(string text, uint flags) {
    PageTextRangeVector ret = new PageTextRangeVector(pdfcorePINVOKE.PageText_Search__SWIG_0(swigCPtr, text, flags), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point without flags, so the matching options come from the
  /// native default.
  /// </summary>
  public PageTextRangeVector Search(string text) {
    PageTextRangeVector ret = new PageTextRangeVector(pdfcorePINVOKE.PageText_Search__SWIG_1(swigCPtr, text), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PageText() : this(pdfcorePINVOKE.new_PageText__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native text object from rhs through the native copy constructor; a null rhs is
  /// passed as a zero pointer.
  /// </summary>
  public PageText(PageText rhs) : this(pdfcorePINVOKE.new_PageText__SWIG_1(PageText.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }
}

}
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Per-character wrapper returned by PageText.GetChar, using the same ownership and pending-error
/// scheme as Page.
/// </summary>
public class PageTextChar : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PageTextChar(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PageTextChar obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PageTextChar obj) {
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

  ~PageTextChar() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PageTextChar(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The character's quadrilateral as a new owning Quad wrapper.
  /// </summary>
  public Quad GetQuad() {
    Quad ret = new Quad(pdfcorePINVOKE.PageTextChar_GetQuad(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The string is marshalled back from native code, so it may hold more than one UTF-16 unit for a
  /// single character.
  /// </summary>
  public string GetUnicode() {
    string ret = pdfcorePINVOKE.PageTextChar_GetUnicode(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rotation comes back as a float, unlike Page.GetRotate, which returns the PDRotate enum.
  /// </summary>
  public float GetRotate() {
    float ret = pdfcorePINVOKE.PageTextChar_GetRotate(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Font details as a new owning PDFontInfo wrapper that the caller disposes.
  /// </summary>
  public PDFontInfo GetFontInfo() {
    PDFontInfo ret = new PDFontInfo(pdfcorePINVOKE.PageTextChar_GetFontInfo(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetFontSize() {
    float ret = pdfcorePINVOKE.PageTextChar_GetFontSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The colour is returned as a packed uint straight from native code without any conversion here.
  /// </summary>
  public uint GetFontColor() {
    uint ret = pdfcorePINVOKE.PageTextChar_GetFontColor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
