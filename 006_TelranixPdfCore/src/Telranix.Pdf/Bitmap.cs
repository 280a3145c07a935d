/*
 * Wraps a native bitmap handle so managed code can create bitmaps, read their size, pixel format,
 * resolution and palette, lock their pixel memory, and load or save images. Each wrapper holds a
 * HandleRef and an ownership flag, and an owned handle is passed to delete_Bitmap at most once, by
 * Dispose or the finalizer, after which the handle is zeroed. Each call into pdfcorePINVOKE is
 * followed by a check for a pending exception, which is thrown before any result is used. Stream
 * loading goes through LoadFromMemory by way of a MemoryStream, while stream saving goes through
 * SaveToFile and a temporary file.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf
{
public class Bitmap : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef, which keeps this wrapper reachable while a call that
  /// receives it is running; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must pass the pointer to delete_Bitmap on disposal; false for borrowed
  /// pointers and after ownership is released.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing pointer; cMemoryOwn decides whether Dispose later deletes it.
  /// </summary>
  internal Bitmap(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null pointer
  /// rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Bitmap obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the pointer over to the caller: it throws if this wrapper does not own it, clears the
  /// flag first so the Dispose below only zeroes the handle without deleting, and returns the saved
  /// pointer. The wrapper is left holding a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(Bitmap obj) {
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
  /// Runs only for wrappers that were never disposed, doing the same cleanup with disposing set to
  /// false.
  /// </summary>
  ~Bitmap() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The zero-handle check makes repeated calls no-ops, and clearing the flag before delete_Bitmap
  /// keeps the delete to one call. The handle is zeroed even when not owned, so later calls pass a
  /// null pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Bitmap(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The format enum is passed as its int position, so PixelFormat members must keep their order.
  /// The shorter overloads reach separate native constructors that take fewer of the resolution
  /// arguments.
  /// </summary>
  public Bitmap(SizeI size, Bitmap.PixelFormat format, float horzResolution, float vertResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_0(SizeI.getCPtr(size), (int)format, horzResolution, vertResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format, float horzResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_1(SizeI.getCPtr(size), (int)format, horzResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format) : this(pdfcorePINVOKE.new_Bitmap__SWIG_2(SizeI.getCPtr(size), (int)format), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// fillColor is passed as a packed uint; these overloads differ from the ones above only by that
  /// extra value.
  /// </summary>
  public Bitmap(SizeI size, Bitmap.PixelFormat format, uint fillColor, float horzResolution, float vertResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_3(SizeI.getCPtr(size), (int)format, fillColor, horzResolution, vertResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format, uint fillColor, float horzResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_4(SizeI.getCPtr(size), (int)format, fillColor, horzResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format, uint fillColor) : this(pdfcorePINVOKE.new_Bitmap__SWIG_5(SizeI.getCPtr(size), (int)format, fillColor), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bitmap_pixels and bitmap_stride are passed unchanged to the native constructor, together with
  /// the size and format that describe the buffer.
  /// </summary>
  public Bitmap(SizeI size, Bitmap.PixelFormat format, IntPtr bitmap_pixels, int bitmap_stride, float horzResolution, float vertResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_6(SizeI.getCPtr(size), (int)format, bitmap_pixels, bitmap_stride, horzResolution, vertResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format, IntPtr bitmap_pixels, int bitmap_stride, float horzResolution) : this(pdfcorePINVOKE.new_Bitmap__SWIG_7(SizeI.getCPtr(size), (int)format, bitmap_pixels, bitmap_stride, horzResolution), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Bitmap(SizeI size, Bitmap.PixelFormat format, IntPtr bitmap_pixels, int bitmap_stride) : this(pdfcorePINVOKE.new_Bitmap__SWIG_8(SizeI.getCPtr(size), (int)format, bitmap_pixels, bitmap_stride), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeI GetSize() {
    // The returned SizeI owns its own pointer, so each call yields a new object to dispose.
    SizeI ret = new SizeI(pdfcorePINVOKE.Bitmap_GetSize(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Converted to and from int by position, so RGB8 is 0 and L1 is 9; adding members at the end
  /// keeps existing values, reordering changes them.
  /// </summary>
  public enum PixelFormat {
    RGB8,
    ARGB8p,
    ARGB8,
    XRGB8,
    A8,
    P8,
    L8,
    A1,
    P1,
    L1
  }

  public Bitmap.PixelFormat GetPixelFormat() {
    Bitmap.PixelFormat ret = (Bitmap.PixelFormat)pdfcorePINVOKE.Bitmap_GetPixelFormat(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetHorzResolution() {
    float ret = pdfcorePINVOKE.Bitmap_GetHorzResolution(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetVertResolution() {
    float ret = pdfcorePINVOKE.Bitmap_GetVertResolution(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null vector is passed as a zero pointer through getCPtr.
  /// </summary>
  public void SetPalette(UintVector colors) {
    pdfcorePINVOKE.Bitmap_SetPalette(swigCPtr, UintVector.getCPtr(colors));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public UintVector GetPalette() {
    // Each call wraps a new owning UintVector, so the caller disposes it; changing it does not go
    // through SetPalette.
    UintVector ret = new UintVector(pdfcorePINVOKE.Bitmap_GetPalette(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Holds the pixel pointer and row stride reported by LockBits, using the same owned-handle
  /// lifetime as the outer class and its own delete function.
  /// </summary>
  public class LockData : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal LockData(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(LockData obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    internal static HandleRef swigRelease(LockData obj) {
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

    ~LockData() {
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
            pdfcorePINVOKE.delete_Bitmap_LockData(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each get or set crosses into native code; nothing is cached on the managed side.
    /// </summary>
    public IntPtr bitmap_pixels {
      set {
        pdfcorePINVOKE.Bitmap_LockData_bitmap_pixels_set(swigCPtr, value);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        IntPtr ret = pdfcorePINVOKE.Bitmap_LockData_bitmap_pixels_get(swigCPtr);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public int stride {
      set {
        pdfcorePINVOKE.Bitmap_LockData_stride_set(swigCPtr, value);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        int ret = pdfcorePINVOKE.Bitmap_LockData_stride_get(swigCPtr);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Creates an owned native record that is not attached to any bitmap until its fields are set.
    /// </summary>
    public LockData() : this(pdfcorePINVOKE.new_Bitmap_LockData(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// The returned LockData owns its pointer and is disposed on its own. UnlockBits is a separate
  /// call on the bitmap; nothing here pairs the two.
  /// </summary>
  public Bitmap.LockData LockBits() {
    Bitmap.LockData ret = new Bitmap.LockData(pdfcorePINVOKE.Bitmap_LockBits(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void UnlockBits() {
    pdfcorePINVOKE.Bitmap_UnlockBits(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void SaveToFile(string filename) {
    pdfcorePINVOKE.Bitmap_SaveToFile(swigCPtr, filename);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static Bitmap LoadFromFile(string filename) {
    Bitmap ret = new Bitmap(pdfcorePINVOKE.Bitmap_LoadFromFile(filename), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The fixed block pins the span only until the native call returns, so the MarshalBuffer pointer
  /// is valid just for that call. For an empty span the pinnable reference is null, giving a zero
  /// pointer with length 0.
  /// </summary>
  public static unsafe Bitmap LoadFromMemory(ReadOnlySpan<byte> data) {
    fixed(byte* dataPtr = &data.GetPinnableReference()) {
    Bitmap ret = new Bitmap(pdfcorePINVOKE.Bitmap_LoadFromMemory(new pdfcore.MarshalBuffer((IntPtr)dataPtr, (uint)data.Length)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  }

  public void SaveToStream(System.IO.Stream stream, string format) {
    // For format "png" the path is the temp folder, a new GUID, then ".png"; the extension comes
    // only from format.
    string tmpFile = System.IO.Path.GetTempPath() + System.Guid.NewGuid().ToString() + "." + format;
    // The finally block deletes the temporary file even when saving or copying throws; File.Delete
    // does not throw if the file was never created.
    try {
      SaveToFile(tmpFile);
      using (var tmpStream = new System.IO.FileStream(tmpFile, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
        // Writes at the target stream's current position; the target is neither rewound nor
        // flushed.
        tmpStream.CopyTo(stream);
      }
    } finally {
      System.IO.File.Delete(tmpFile);
    }
  }

  public static Bitmap LoadFromStream(System.IO.Stream stream) {
    // A MemoryStream is used directly; any other stream is copied from its current position to its
    // end.
    var memoryStream = stream as System.IO.MemoryStream;
    if (memoryStream == null) {
      memoryStream = new System.IO.MemoryStream();
      stream.CopyTo(memoryStream);
    }

    System.ArraySegment<byte> buffer;
    // TryGetBuffer avoids a copy when the buffer is exposed, and its segment spans all bytes from
    // the start up to Length, regardless of Position. Otherwise ToArray copies and the array
    // converts to a span implicitly.
    if (memoryStream.TryGetBuffer(out buffer)) {
      return LoadFromMemory(new ReadOnlySpan<byte>(buffer.Array, buffer.Offset, buffer.Count));
    } else {
      return LoadFromMemory(memoryStream.ToArray());
    }
  }

}
}
