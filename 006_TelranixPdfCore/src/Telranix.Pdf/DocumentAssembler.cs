/*
 * Wraps one native document assembler behind a HandleRef. A caller gets an assembler from Create
 * or a constructor, adds pages from Document objects and images from a file or memory, then calls
 * Assemble to receive a new Document that owns its native memory. After every native call, any
 * error left pending by pdfcorePINVOKE is rethrown as a .NET exception. The native object is
 * deleted at most once, by Dispose or the finalizer, and only while this wrapper owns it.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class DocumentAssembler : global::System.IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. HandleRef keeps the wrapper reachable while a native
  /// call that uses it is running. It is zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object. Dispose clears it before deleting, so a
  /// second Dispose deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal DocumentAssembler(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DocumentAssembler obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands ownership to the caller. The flag is cleared first, so Dispose only zeroes the handle
  /// and does not delete, and the previous handle is returned. It throws when the wrapper does not
  /// own its memory, and null yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(DocumentAssembler obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~DocumentAssembler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_DocumentAssembler(swigCPtr);
        }
        // The handle is zeroed even when the wrapper does not own it, so later calls through this
        // wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public static DocumentAssembler Create() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.DocumentAssembler_Create();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // A zero pointer from native code becomes null rather than an owning wrapper.
    return (cPtr == global::System.IntPtr.Zero) ? null : new DocumentAssembler(cPtr, true);
  }

  public unsafe void AddPages(Document source, uint[] pageIndexes) {
// fixed pins the array only for this call. A null array gives a buffer of length 0.
fixed (uint* c_p_pageIndexes = pageIndexes) {        pdfcore.MarshalBuffer pageIndexes_buffer = new pdfcore.MarshalBuffer((IntPtr)c_p_pageIndexes, (uint)(pageIndexes == null ? 0 : pageIndexes.Length));
    pdfcorePINVOKE.DocumentAssembler_AddPages__SWIG_0(swigCPtr, Document.getCPtr(source), pageIndexes_buffer);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    
}
  }

  public void AddPages(Document source) {
    pdfcorePINVOKE.DocumentAssembler_AddPages__SWIG_1(swigCPtr, Document.getCPtr(source));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddImageFromFile(string imagePath) {
    pdfcorePINVOKE.DocumentAssembler_AddImageFromFile(swigCPtr, imagePath);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public unsafe void AddImageFromMemory(ReadOnlySpan<byte> data) {
// The span is pinned and its pointer stays valid only until the fixed block ends. An empty span
// gives length 0.
fixed (byte* p = &data.GetPinnableReference()) {        pdfcore.MarshalBuffer data_buffer = new pdfcore.MarshalBuffer((IntPtr)p, (uint)data.Length);
    pdfcorePINVOKE.DocumentAssembler_AddImageFromMemory(swigCPtr, data_buffer);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
}
  }

  public Document Assemble() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.DocumentAssembler_Assemble(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The returned Document owns its native memory, so the caller should dispose it.
    return (cPtr == global::System.IntPtr.Zero) ? null : new Document(cPtr, true);
  }

  public DocumentAssembler() : this(pdfcorePINVOKE.new_DocumentAssembler__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null rhs sends a zero handle to the native copy constructor.
  /// </summary>
  public DocumentAssembler(DocumentAssembler rhs) : this(pdfcorePINVOKE.new_DocumentAssembler__SWIG_1(DocumentAssembler.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
