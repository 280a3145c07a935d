/*
 * Wraps a native color space. Static methods return the device gray, RGB and CMYK spaces and the
 * pattern space, or build a space from a PDF object or from an ICC profile read from a file or a
 * byte span. Instance methods report the family, the component count, each component's range and
 * two boolean properties. Results cross back as new wrappers that own their native pointers. Any
 * exception left pending by a native call is rethrown right after that call.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class ColorSpace : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. A wrapper built with false only
  /// drops its handle.
  /// </summary>
  internal ColorSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ColorSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Throws ApplicationException when this wrapper doesn't own the pointer, since it can't hand on
  /// ownership it doesn't hold. Otherwise it disowns the pointer, disposes to zero the handle, and
  /// returns the pointer, which is still live.
  /// </summary>
  internal static HandleRef swigRelease(ColorSpace obj) {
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

  ~ColorSpace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_ColorSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static ColorSpace GetDeviceGray() {
    // Each call builds a fresh owning wrapper around the returned pointer, so every result must be
    // disposed separately.
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_GetDeviceGray();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace GetDeviceRGB() {
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_GetDeviceRGB();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace GetDeviceCMYK() {
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_GetDeviceCMYK();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace GetPattern() {
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_GetPattern();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace CreateFromPdfObject(Object object_) {
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace CreateICCBasedFromFile(Document document, string filePath) {
    // The document and path go straight to the native call. A null document is sent as a zero
    // handle, and a zero result comes back as null.
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_CreateICCBasedFromFile(Document.getCPtr(document), filePath);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
  }

  public static ColorSpace CreateICCBasedFromMemory(Document document, System.ReadOnlySpan<byte> data) {
    // The span is pinned so the garbage collector can't move its bytes while the native side reads
    // them. The pointer is valid only inside the fixed block, which is why the call and the result
    // wrapping both sit inside it. An empty span pins to a null pointer with a length of zero.
    unsafe { fixed (byte *swig_ptrTo_data = &data.GetPinnableReference()) {
      // The buffer carries the raw address and the byte count cast to uint; for a 1,024-byte span
      // it holds the pinned address and 1024.
      IntPtr cPtr = pdfcorePINVOKE.ColorSpace_CreateICCBasedFromMemory(Document.getCPtr(document), new pdfcore.MarshalBuffer((IntPtr)swig_ptrTo_data, (uint)data.Length));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (cPtr == IntPtr.Zero) ? null : new ColorSpace(cPtr, true);
    }}
  }

  public Object GetPdfObject() {
    IntPtr cPtr = pdfcorePINVOKE.ColorSpace_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
  }

  public PDEColorSpaceFamily GetFamily() {
    // The native int result is cast straight to the PDEColorSpaceFamily enum.
    PDEColorSpaceFamily ret = (PDEColorSpaceFamily)pdfcorePINVOKE.ColorSpace_GetFamily(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumComponents() {
    uint ret = pdfcorePINVOKE.ColorSpace_GetNumComponents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PDENumRange GetComponentRange(uint index) {
    // Unlike the pointer getters, this result is wrapped without a zero check, so the method never
    // returns null. The PDENumRange owns whatever the native call returned.
    PDENumRange ret = new PDENumRange(pdfcorePINVOKE.ColorSpace_GetComponentRange(swigCPtr, index), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasVisibleOutput() {
    bool ret = pdfcorePINVOKE.ColorSpace_HasVisibleOutput(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsSpecial() {
    bool ret = pdfcorePINVOKE.ColorSpace_IsSpecial(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ColorSpace() : this(pdfcorePINVOKE.new_ColorSpace__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public ColorSpace(ColorSpace rhs) : this(pdfcorePINVOKE.new_ColorSpace__SWIG_1(ColorSpace.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
