/*
 * Wraps a native stamper object behind a handle and forwards each setting and stamping call to
 * pdfstamperPINVOKE, passing enum arguments as their int values. After every native call,
 * SWIGPendingException is checked, so a native error becomes a managed exception right after the
 * call that raised it. The Set and Shows methods and the instance Stamp methods all act on the one
 * native object held in swigCPtr, while HasStamps and DeleteStamps are static and take only a
 * document. Overloads with a uint page array pin it and hand its address and length to native
 * code. The swigCMemOwn flag decides whether Dispose, the finalizer and swigRelease delete that
 * object or only forget it.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

/// <summary>
/// Wrappers from Create or the public constructors own their native object, so they should be
/// disposed; otherwise it is deleted only when the finalizer runs.
/// </summary>
public class Stamper : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper from being collected while a P/Invoke call that received the
  /// handle is still running; it becomes a zero handle once released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Create and the public constructors set
  /// it, and the internal constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer; passing cMemoryOwn as false gives a borrowing wrapper whose
  /// Dispose only forgets the pointer.
  /// </summary>
  internal Stamper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other code pass a Stamper to native calls; a null Stamper maps to a zero handle instead
  /// of throwing, which the copy constructor relies on.
  /// </summary>
  internal static HandleRef getCPtr(Stamper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership of the native object to the caller: it returns the handle and leaves this
  /// wrapper disposed, holding a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Stamper obj) {
    if (obj != null) {
      // A borrowing wrapper has nothing to hand over, so the transfer is refused with an
      // exception.
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      // Clearing the flag before Dispose makes Dispose skip delete_Stamper, so the returned
      // pointer still refers to a live object.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Dispose(bool) takes the same path whatever disposing is, so an undisposed owning wrapper has
  /// its native object deleted here on the finalizer thread.
  /// </summary>
  ~Stamper() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native object is already released, so the finalizer is not needed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking serializes concurrent Dispose calls on one wrapper, so delete_Stamper runs at most
    // once for it.
    lock (this) {
      // A zero handle means the wrapper is already disposed or released, which makes repeat calls
      // do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so even if delete_Stamper throws, a later Dispose
          // only zeroes the handle.
          swigCMemOwn = false;
          pdfstamperPINVOKE.delete_Stamper(swigCPtr);
        }
        // Borrowing wrappers are zeroed too; after this, every instance method passes a zero
        // handle to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The three Create overloads each call their own native entry, chosen by argument count. A zero
  /// pointer from native code becomes null rather than a wrapper, so callers must check the result.
  /// The mode goes through as an int, so FitToDestination is passed as 2.
  /// </summary>
  public static Stamper Create(PDFStampSizeMode sizeMode, float a, float b) {
    IntPtr cPtr = pdfstamperPINVOKE.Stamper_Create__SWIG_0((int)sizeMode, a, b);
    // Native errors wait in SWIGPendingException during the call and are rethrown here, before the
    // pointer is wrapped.
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Stamper(cPtr, true);
  }

  public static Stamper Create(PDFStampSizeMode sizeMode, float a) {
    IntPtr cPtr = pdfstamperPINVOKE.Stamper_Create__SWIG_1((int)sizeMode, a);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Stamper(cPtr, true);
  }

  public static Stamper Create(PDFStampSizeMode sizeMode) {
    IntPtr cPtr = pdfstamperPINVOKE.Stamper_Create__SWIG_2((int)sizeMode);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Stamper(cPtr, true);
  }

  /// <summary>
  /// a and b are forwarded unchanged next to the int value of sizeMode, so FixedFontSize is passed
  /// as 3.
  /// </summary>
  public void SetSize(PDFStampSizeMode sizeMode, float a, float b) {
    pdfstamperPINVOKE.Stamper_SetSize(swigCPtr, (int)sizeMode, a, b);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetPosition(float horizontalDistance, float verticalDistance, bool usePercentage) {
    pdfstamperPINVOKE.Stamper_SetPosition__SWIG_0(swigCPtr, horizontalDistance, verticalDistance, usePercentage);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two-argument form has its own native entry and passes no usePercentage value.
  /// </summary>
  public void SetPosition(float horizontalDistance, float verticalDistance) {
    pdfstamperPINVOKE.Stamper_SetPosition__SWIG_1(swigCPtr, horizontalDistance, verticalDistance);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both enums are passed as ints: Left is -1, Top is 1 and Bottom is -1.
  /// </summary>
  public void SetAlignment(PDFStampHAlign hAlign, PDFStampVAlign vAlign) {
    pdfstamperPINVOKE.Stamper_SetAlignment(swigCPtr, (int)hAlign, (int)vAlign);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRotation(float degrees) {
    pdfstamperPINVOKE.Stamper_SetRotation(swigCPtr, degrees);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetOpacity(float opacity) {
    pdfstamperPINVOKE.Stamper_SetOpacity(swigCPtr, opacity);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAsBackground(bool background) {
    pdfstamperPINVOKE.Stamper_SetAsBackground(swigCPtr, background);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetAsAnnotation(bool annotation) {
    pdfstamperPINVOKE.Stamper_SetAsAnnotation(swigCPtr, annotation);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each visibility bool is forwarded to its own native setter.
  /// </summary>
  public void ShowsOnScreen(bool onScreen) {
    pdfstamperPINVOKE.Stamper_ShowsOnScreen(swigCPtr, onScreen);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ShowsOnPrint(bool onPrint) {
    pdfstamperPINVOKE.Stamper_ShowsOnPrint(swigCPtr, onPrint);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void ShowsInLayersPanel(bool inLayersPanel) {
    pdfstamperPINVOKE.Stamper_ShowsInLayersPanel(swigCPtr, inLayersPanel);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetName(string name) {
    pdfstamperPINVOKE.Stamper_SetName(swigCPtr, name);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the font's native handle, taken through PDFontInfo.getCPtr, is passed.
  /// </summary>
  public void SetFont(PDFontInfo fontInfo) {
    pdfstamperPINVOKE.Stamper_SetFont(swigCPtr, PDFontInfo.getCPtr(fontInfo));
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetFontColor(uint color) {
    pdfstamperPINVOKE.Stamper_SetFontColor(swigCPtr, color);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTextOutline(uint strokeColor, float strokeWidth) {
    pdfstamperPINVOKE.Stamper_SetTextOutline(swigCPtr, strokeColor, strokeWidth);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetTextAlignment(PDFStampTextAlign textAlign) {
    pdfstamperPINVOKE.Stamper_SetTextAlignment(swigCPtr, (int)textAlign);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The fixed block pins destPages, so the collector cannot move the array while native code reads
  /// through the pointer; the pin ends when the block exits, after the pending-exception check.
  /// </summary>
  public void StampText(Document destDoc, string text, uint[] destPages) {
    unsafe { fixed(uint* __pindestPages = destPages) {
      // MarshalBuffer carries the pinned address and the element count, so {0, 2} gives a count of
      // 2. A null array gives a count of 0, and fixed yields a null pointer for a null or empty
      // array.
      pdfcore.MarshalBuffer destPages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pindestPages, (destPages == null) ? 0 : (uint)destPages.Length);
    pdfstamperPINVOKE.Stamper_StampText__SWIG_0(swigCPtr, Document.getCPtr(destDoc), text, destPages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  } }}

  /// <summary>
  /// Without destPages, a separate native entry is called and no buffer is built.
  /// </summary>
  public void StampText(Document destDoc, string text) {
    pdfstamperPINVOKE.Stamper_StampText__SWIG_1(swigCPtr, Document.getCPtr(destDoc), text);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The page array is pinned and counted as in StampText, and the image path string is passed
  /// instead of text.
  /// </summary>
  public void StampImageFromFile(Document destDoc, string imagePath, uint[] destPages) {
    unsafe { fixed(uint* __pindestPages = destPages) {
      pdfcore.MarshalBuffer destPages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pindestPages, (destPages == null) ? 0 : (uint)destPages.Length);
    pdfstamperPINVOKE.Stamper_StampImageFromFile__SWIG_0(swigCPtr, Document.getCPtr(destDoc), imagePath, destPages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  } }}

  public void StampImageFromFile(Document destDoc, string imagePath) {
    pdfstamperPINVOKE.Stamper_StampImageFromFile__SWIG_1(swigCPtr, Document.getCPtr(destDoc), imagePath);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// srcPageIndex is forwarded as is, along with the native handles of both documents.
  /// </summary>
  public void StampPage(Document destDoc, Document srcDoc, uint srcPageIndex, uint[] destPages) {
    unsafe { fixed(uint* __pindestPages = destPages) {
      pdfcore.MarshalBuffer destPages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pindestPages, (destPages == null) ? 0 : (uint)destPages.Length);
    pdfstamperPINVOKE.Stamper_StampPage__SWIG_0(swigCPtr, Document.getCPtr(destDoc), Document.getCPtr(srcDoc), srcPageIndex, destPages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  } }}

  public void StampPage(Document destDoc, Document srcDoc, uint srcPageIndex) {
    pdfstamperPINVOKE.Stamper_StampPage__SWIG_1(swigCPtr, Document.getCPtr(destDoc), Document.getCPtr(srcDoc), srcPageIndex);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No stamper instance is involved, only the document handle and a page array pinned and counted
  /// as in StampText.
  /// </summary>
  public static bool HasStamps(Document doc, uint[] pages) {
    unsafe { fixed(uint* __pinpages = pages) {
      pdfcore.MarshalBuffer pages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pinpages, (pages == null) ? 0 : (uint)pages.Length);
    // ret is captured first, but a pending native error is thrown in place of returning it.
    bool ret = pdfstamperPINVOKE.Stamper_HasStamps__SWIG_0(Document.getCPtr(doc), pages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  } }}

  public static bool HasStamps(Document doc) {
    bool ret = pdfstamperPINVOKE.Stamper_HasStamps__SWIG_1(Document.getCPtr(doc));
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static like HasStamps; pages is pinned and counted the same way, and a null array gives a
  /// count of 0.
  /// </summary>
  public static void DeleteStamps(Document doc, uint[] pages) {
    unsafe { fixed(uint* __pinpages = pages) {
      pdfcore.MarshalBuffer pages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pinpages, (pages == null) ? 0 : (uint)pages.Length);
    pdfstamperPINVOKE.Stamper_DeleteStamps__SWIG_0(Document.getCPtr(doc), pages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  } }}

  public static void DeleteStamps(Document doc) {
    pdfstamperPINVOKE.Stamper_DeleteStamps__SWIG_1(Document.getCPtr(doc));
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The public constructors always own the object they obtain; the pending-exception check runs
  /// only after the chained constructor has wrapped the pointer.
  /// </summary>
  public Stamper() : this(pdfstamperPINVOKE.new_Stamper__SWIG_0(), true) {
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// rhs goes through getCPtr, so a null rhs passes a zero handle to new_Stamper__SWIG_1.
  /// </summary>
  public Stamper(Stamper rhs) : this(pdfstamperPINVOKE.new_Stamper__SWIG_1(Stamper.getCPtr(rhs)), true) {
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bitmap is passed by its native handle from Bitmap.getCPtr, and destPages is pinned and
  /// counted as in StampText.
  /// </summary>
  public void StampImage(Document destDoc, Bitmap bitmap, uint[] destPages) {
    unsafe { fixed(uint* __pindestPages = destPages) {
      pdfcore.MarshalBuffer destPages_marshalbuffer = new pdfcore.MarshalBuffer((IntPtr)__pindestPages, (destPages == null) ? 0 : (uint)destPages.Length);
    pdfstamperPINVOKE.Stamper_StampImage__SWIG_0(swigCPtr, Document.getCPtr(destDoc), Bitmap.getCPtr(bitmap), destPages_marshalbuffer);
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  } }}

  /// <summary>
  /// This overload has no page array and calls its own native entry.
  /// </summary>
  public void StampImage(Document destDoc, Bitmap bitmap) {
    pdfstamperPINVOKE.Stamper_StampImage__SWIG_1(swigCPtr, Document.getCPtr(destDoc), Bitmap.getCPtr(bitmap));
    if (pdfstamperPINVOKE.SWIGPendingException.Pending) throw pdfstamperPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
