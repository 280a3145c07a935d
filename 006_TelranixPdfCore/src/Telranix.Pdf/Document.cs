/*
 * Wraps a native PDF document held through a HandleRef and exposes its operations: opening from a
 * path, memory or a managed Stream, creating new documents, saving, page editing, metadata, form
 * fields with FDF and XFDF exchange, actions and destinations, attachments, optional content,
 * structure trees, annotations, low-level objects and security. Nearly every method follows one
 * path. It passes swigCPtr and marshaled arguments to a pdfcorePINVOKE entry point, checks
 * SWIGPendingException and rethrows anything recorded, then wraps a non-zero returned pointer in a
 * new owning wrapper, or returns null for a zero pointer. The shared state is the handle, the
 * swigCMemOwn ownership flag and the stream adapter kept in _sourceStream. After Dispose the
 * handle is zero, and any instance method called later passes that zero handle to the native side.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static Telranix.Pdf.pdfcore;

namespace Telranix.Pdf {
public class Document : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper. Because it is a HandleRef, the wrapper stays
  /// reachable until each interop call that receives it returns, so the finalizer cannot release
  /// the native document in the middle of a call. Dispose replaces it with a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native document. Dispose reads it
  /// before calling delete_Document and clears it first. swigRelease clears it so the pointer can
  /// be handed to another owner without being deleted.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Set to a non-null value only by OpenDocumentFromStream, which stores the adapter the native
  /// document reads from here so it lives exactly as long as this wrapper. It is disposed and
  /// cleared in Dispose(true). It stays null for documents opened from a path or memory, created
  /// new, or copied.
  /// </summary>
  private IDataSource _sourceStream;

  /// <summary>
  /// Every factory and both public constructors funnel through here, always with cMemoryOwn true,
  /// so each Document this class creates deletes its native object when disposed or finalized.
  /// </summary>
  internal Document(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It passes
  /// false so only the native document is released; _sourceStream is a managed object that may
  /// already have been finalized and is left alone on the finalizer thread.
  /// </summary>
  ~Document() {
    Dispose(false);
  }

  /// <summary>
  /// Explicit release: frees the native document and the stream adapter, then suppresses the
  /// finalizer so it does not run later for an object that is already released.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so two Dispose calls, or an explicit Dispose racing the finalizer,
  /// cannot both reach delete_Document. A second call finds a zero handle and a null _sourceStream
  /// and does nothing further.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so that a repeated or reentrant call can never
          // delete the same native object twice.
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Document(swigCPtr);
        }
        // The handle is zeroed whether or not the memory was owned. Later instance calls therefore
        // pass IntPtr.Zero rather than a pointer that has been deleted or belongs to another
        // owner.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Only on explicit disposal. The adapter is managed and may hold a Stream, so it is disposed
      // here and never from the finalizer path.
      if (disposing) {
        _sourceStream?.Dispose();
        _sourceStream = null;
      }
    }
  }

  /// <summary>
  /// Lets callers pass a possibly null Document to native code: null maps to a zero handle. For
  /// example, InsertPages(0, null) sends IntPtr.Zero as the source document. The returned HandleRef
  /// is the wrapper's own, so it keeps that wrapper alive for the call.
  /// </summary>
  internal static HandleRef getCPtr(Document obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to the caller. It throws ApplicationException if this wrapper does
  /// not own the pointer. Otherwise it clears the flag before Dispose, so Dispose zeroes the handle
  /// without deleting the native document, and it returns the saved HandleRef. Dispose runs with
  /// disposing true, so any _sourceStream is disposed as well. A null argument yields a zero
  /// handle.
  /// </summary>
  internal static HandleRef swigRelease(Document obj) {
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
  /// Opens a file by path with a password. A zero pointer returned without a pending exception
  /// yields null rather than an exception, so callers must check the result for null.
  /// </summary>
  public static Document OpenDocument(string path, string password) {
    IntPtr __result = pdfcorePINVOKE.Document_OpenDocument__SWIG_0(path, password);
    // Errors raised during the native call are stored rather than thrown through the interop
    // boundary. This check, repeated after each pdfcorePINVOKE entry point in the class, rethrows
    // the stored exception as a managed one before any result is used or wrapped.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Path-only variant: no password argument reaches the native entry point, which is separate from
  /// the one above.
  /// </summary>
  public static Document OpenDocument(string path) {
    IntPtr __result = pdfcorePINVOKE.Document_OpenDocument__SWIG_1(path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Opens from a byte buffer. The span is pinned for the length of the fixed block, and its
  /// address and length are passed as a MarshalBuffer. The pin ends when the method returns, so the
  /// managed memory is only guaranteed not to move while the native call runs. The copy flag and
  /// password are forwarded unchanged.
  /// </summary>
  public static Document OpenDocumentFromMemory(ReadOnlySpan<byte> data, bool copy, string password) {
    // For an empty span, GetPinnableReference returns a null reference, so pdata is a null pointer
    // and the buffer goes out as (null, 0).
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {
      // data.Length is a non-negative int, so the uint cast is exact. For example, a 1,024-byte
      // span becomes MarshalBuffer(pdata, 1024).
      IntPtr __result = pdfcorePINVOKE.Document_OpenDocumentFromMemory__SWIG_0(new MarshalBuffer((IntPtr)pdata, (uint)data.Length), copy, password);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      // The return is inside the fixed block, so the owning wrapper is built while the buffer is
      // still pinned.
      return (__result == IntPtr.Zero) ? null : new Document(__result, true);
      }}
  }

  /// <summary>
  /// Same as above without a password; the copy flag is still forwarded to a separate native entry
  /// point.
  /// </summary>
  public static Document OpenDocumentFromMemory(ReadOnlySpan<byte> data, bool copy) {
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {
      IntPtr __result = pdfcorePINVOKE.Document_OpenDocumentFromMemory__SWIG_1(new MarshalBuffer((IntPtr)pdata, (uint)data.Length), copy);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (__result == IntPtr.Zero) ? null : new Document(__result, true);
      }}
  }

  /// <summary>
  /// Buffer-only variant: neither the copy flag nor a password is passed, only the pinned address
  /// and length.
  /// </summary>
  public static Document OpenDocumentFromMemory(ReadOnlySpan<byte> data) {
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {
      IntPtr __result = pdfcorePINVOKE.Document_OpenDocumentFromMemory__SWIG_2(new MarshalBuffer((IntPtr)pdata, (uint)data.Length));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return (__result == IntPtr.Zero) ? null : new Document(__result, true);
      }}
  }

  /// <summary>
  /// Private entry points used only by OpenDocumentFromStream. They pass the adapter's native
  /// pointer to the native open and return an owning wrapper or null. They do not store the
  /// adapter, so keeping it alive is the caller's job.
  /// </summary>
  private static Document OpenDocumentFromStreamImpl(IDataSource source, string password) {
    IntPtr __result = pdfcorePINVOKE.Document_OpenDocumentFromStreamImpl__SWIG_0(IDataSource.getCPtr(source), password);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Passwordless variant, chosen by OpenDocumentFromStream when the password is null or empty.
  /// </summary>
  private static Document OpenDocumentFromStreamImpl(IDataSource source) {
    IntPtr __result = pdfcorePINVOKE.Document_OpenDocumentFromStreamImpl__SWIG_1(IDataSource.getCPtr(source));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Creates a new native document with a page box given as a RectF, passed by its native pointer
  /// through RectF.getCPtr. The result is an owning wrapper, or null on a zero pointer.
  /// </summary>
  public static Document NewDocument(RectF mediaBox) {
    IntPtr __result = pdfcorePINVOKE.Document_NewDocument__SWIG_0(RectF.getCPtr(mediaBox));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Variant with no page-box argument; a different native entry point is called.
  /// </summary>
  public static Document NewDocument() {
    IntPtr __result = pdfcorePINVOKE.Document_NewDocument__SWIG_1();
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Document(__result, true);
  }

  /// <summary>
  /// Query forwarded straight to the native document; nothing is cached on the managed side, so
  /// each call reflects the current native state.
  /// </summary>
  public bool IsCompressed() {
    bool __result = pdfcorePINVOKE.Document_IsCompressed(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Reads the modified flag kept in the native document. SetModified below writes the same flag,
  /// and this wrapper keeps no copy of it.
  /// </summary>
  public bool IsModified() {
    bool __result = pdfcorePINVOKE.Document_IsModified(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Writes the native modified flag directly, overriding whatever earlier edits set it to.
  /// </summary>
  public void SetModified(bool modified) {
    pdfcorePINVOKE.Document_SetModified(swigCPtr, modified);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Another direct native query; the result is read fresh on each call.
  /// </summary>
  public bool IsRepaired() {
    bool __result = pdfcorePINVOKE.Document_IsRepaired(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The path string comes back as marshaled from the native side after the pending-exception
  /// check.
  /// </summary>
  public string GetFilePath() {
    string __result = pdfcorePINVOKE.Document_GetFilePath(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The size is a 64-bit unsigned value, so sizes above 4 GiB are representable without
  /// truncation.
  /// </summary>
  public ulong GetFileSize() {
    ulong __result = pdfcorePINVOKE.Document_GetFileSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Unlike the pointer-returning methods, the result is wrapped unconditionally and is never null.
  /// The wrapper is created with ownership true for the native value the call returns.
  /// </summary>
  public PDVersion GetFileVersion() {
    PDVersion __result = new PDVersion(pdfcorePINVOKE.Document_GetFileVersion(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Fullest Save overload; the shorter ones drop trailing arguments and call separate native entry
  /// points. The CancellationToken is wrapped in a new CancelationTokenProgressMonitor on each call
  /// and passed by its native pointer, so the token reaches the native save as a progress monitor.
  /// Settings and version go through their getCPtr helpers.
  /// </summary>
  public void Save(string path, uint flags, System.Threading.CancellationToken progmon, PDOptSaveSettings optSettings, PDVersion version) {
    pdfcorePINVOKE.Document_Save__SWIG_0(swigCPtr, path, flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)), PDOptSaveSettings.getCPtr(optSettings), PDVersion.getCPtr(version));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as above but without a version argument.
  /// </summary>
  public void Save(string path, uint flags, System.Threading.CancellationToken progmon, PDOptSaveSettings optSettings) {
    pdfcorePINVOKE.Document_Save__SWIG_1(swigCPtr, path, flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)), PDOptSaveSettings.getCPtr(optSettings));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Drops both optimization settings and version; the token is still wrapped as a progress
  /// monitor.
  /// </summary>
  public void Save(string path, uint flags, System.Threading.CancellationToken progmon) {
    pdfcorePINVOKE.Document_Save__SWIG_2(swigCPtr, path, flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No progress monitor is created here, so no CancellationToken is involved in this save.
  /// </summary>
  public void Save(string path, uint flags) {
    pdfcorePINVOKE.Document_Save__SWIG_3(swigCPtr, path, flags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Path-only variant: no flags are sent to the native side.
  /// </summary>
  public void Save(string path) {
    pdfcorePINVOKE.Document_Save__SWIG_4(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the managed Stream in a StreamWriteSinkAdapter and passes it as a native write sink. The
  /// using block disposes the adapter after the native save returns or throws, including when the
  /// pending-exception check throws inside it. What happens to sink itself on that disposal is up
  /// to StreamWriteSinkAdapter.
  /// </summary>
  public void SaveToStream(System.IO.Stream sink, uint flags, System.Threading.CancellationToken progmon, PDOptSaveSettings optSettings, PDVersion version) {
    using (StreamWriteSinkAdapter tmpsink0 = new StreamWriteSinkAdapter(sink))
    {
      pdfcorePINVOKE.Document_SaveToStream__SWIG_0(swigCPtr, IWriteSink.getCPtr(tmpsink0), flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)), PDOptSaveSettings.getCPtr(optSettings), PDVersion.getCPtr(version));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Stream save without a version; adapter lifetime is handled the same way as above.
  /// </summary>
  public void SaveToStream(System.IO.Stream sink, uint flags, System.Threading.CancellationToken progmon, PDOptSaveSettings optSettings) {
    using (StreamWriteSinkAdapter tmpsink1 = new StreamWriteSinkAdapter(sink))
    {
      pdfcorePINVOKE.Document_SaveToStream__SWIG_1(swigCPtr, IWriteSink.getCPtr(tmpsink1), flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)), PDOptSaveSettings.getCPtr(optSettings));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Stream save without settings or version; the token still becomes a progress monitor.
  /// </summary>
  public void SaveToStream(System.IO.Stream sink, uint flags, System.Threading.CancellationToken progmon) {
    using (StreamWriteSinkAdapter tmpsink2 = new StreamWriteSinkAdapter(sink))
    {
      pdfcorePINVOKE.Document_SaveToStream__SWIG_2(swigCPtr, IWriteSink.getCPtr(tmpsink2), flags, ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(progmon)));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Stream save with flags only; no monitor object is created.
  /// </summary>
  public void SaveToStream(System.IO.Stream sink, uint flags) {
    using (StreamWriteSinkAdapter tmpsink3 = new StreamWriteSinkAdapter(sink))
    {
      pdfcorePINVOKE.Document_SaveToStream__SWIG_3(swigCPtr, IWriteSink.getCPtr(tmpsink3), flags);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Sink-only variant: flags, monitor, settings and version are all left out of the native call.
  /// </summary>
  public void SaveToStream(System.IO.Stream sink) {
    using (StreamWriteSinkAdapter tmpsink4 = new StreamWriteSinkAdapter(sink))
    {
      pdfcorePINVOKE.Document_SaveToStream__SWIG_4(swigCPtr, IWriteSink.getCPtr(tmpsink4));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// The page count is read from the native document on each call, not cached, so it reflects
  /// earlier CreatePages, DeletePages, InsertPages or MovePages calls.
  /// </summary>
  public uint GetNumPages() {
    uint __result = pdfcorePINVOKE.Document_GetNumPages(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Each call builds a new owning Page wrapper, so two calls for the same index give two distinct
  /// managed objects. A zero native pointer yields null.
  /// </summary>
  public Page GetPage(uint index) {
    IntPtr __result = pdfcorePINVOKE.Document_GetPage(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Page(__result, true);
  }

  /// <summary>
  /// Creates a page at insertAt with the given media box and returns an owning wrapper for it, or
  /// null on a zero pointer.
  /// </summary>
  public Page CreatePage(uint insertAt, RectF mediaBox) {
    IntPtr __result = pdfcorePINVOKE.Document_CreatePage(swigCPtr, insertAt, RectF.getCPtr(mediaBox));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Page(__result, true);
  }

  /// <summary>
  /// Bulk variant: creates count pages in one native call and returns nothing, so the new pages
  /// must be fetched with GetPage afterward.
  /// </summary>
  public void CreatePages(uint insertAt, uint count, RectF mediaBox) {
    pdfcorePINVOKE.Document_CreatePages(swigCPtr, insertAt, count, RectF.getCPtr(mediaBox));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The index array is pinned and sent as pointer plus count. A null array gives a null pointer
  /// from fixed and a count of 0 from the explicit check; an empty array gives the same pair. For
  /// example, {2, 5} goes out as (ptr, 2). The token is wrapped as a progress monitor.
  /// </summary>
  public void DeletePages(uint[] pageIndexes, System.Threading.CancellationToken mon) {
    unsafe{ fixed (uint *ppageIndexes = pageIndexes) {

    pdfcorePINVOKE.Document_DeletePages__SWIG_0(swigCPtr, new MarshalBuffer((IntPtr)ppageIndexes, (uint)(pageIndexes != null ? pageIndexes.Length : 0)), ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(mon)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Same marshaling as above, without a progress monitor.
  /// </summary>
  public void DeletePages(uint[] pageIndexes) {
    unsafe{ fixed (uint *ppageIndexes = pageIndexes) {

    pdfcorePINVOKE.Document_DeletePages__SWIG_1(swigCPtr, new MarshalBuffer((IntPtr)ppageIndexes, (uint)(pageIndexes != null ? pageIndexes.Length : 0)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Single-index variant: the index is passed by value and nothing is pinned.
  /// </summary>
  public void DeletePage(uint index) {
    pdfcorePINVOKE.Document_DeletePage(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inserts pages of sourceDoc, listed by index, at insertAt. sourceDoc goes through
  /// Document.getCPtr, so null becomes a zero handle. The index array is marshaled as in
  /// DeletePages: null or empty becomes (null, 0).
  /// </summary>
  public void InsertPages(uint insertAt, Document sourceDoc, uint[] sourcePageIndexes, System.Threading.CancellationToken mon) {
    unsafe{ fixed (uint *psourcePageIndexes = sourcePageIndexes) {

    pdfcorePINVOKE.Document_InsertPages__SWIG_0(swigCPtr, insertAt, Document.getCPtr(sourceDoc), new MarshalBuffer((IntPtr)psourcePageIndexes, (uint)(sourcePageIndexes != null ? sourcePageIndexes.Length : 0)), ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(mon)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Same without a progress monitor.
  /// </summary>
  public void InsertPages(uint insertAt, Document sourceDoc, uint[] sourcePageIndexes) {
    unsafe{ fixed (uint *psourcePageIndexes = sourcePageIndexes) {

    pdfcorePINVOKE.Document_InsertPages__SWIG_1(swigCPtr, insertAt, Document.getCPtr(sourceDoc), new MarshalBuffer((IntPtr)psourcePageIndexes, (uint)(sourcePageIndexes != null ? sourcePageIndexes.Length : 0)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// No index list is passed at all, which is a different native entry point from sending an empty
  /// list to the overloads above.
  /// </summary>
  public void InsertPages(uint insertAt, Document sourceDoc) {
    pdfcorePINVOKE.Document_InsertPages__SWIG_2(swigCPtr, insertAt, Document.getCPtr(sourceDoc));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Note the argument order differs from the other insert methods: the page comes first, then
  /// insertAt.
  /// </summary>
  public void InsertPage(Page page, uint insertAt) {
    pdfcorePINVOKE.Document_InsertPage(swigCPtr, Page.getCPtr(page), insertAt);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sends the target position insertAt together with the pinned list of page indexes; a null or
  /// empty list goes out as (null, 0).
  /// </summary>
  public void MovePages(uint insertAt, uint[] pageIndexes, System.Threading.CancellationToken mon) {
    unsafe{ fixed (uint *ppageIndexes = pageIndexes) {

    pdfcorePINVOKE.Document_MovePages__SWIG_0(swigCPtr, insertAt, new MarshalBuffer((IntPtr)ppageIndexes, (uint)(pageIndexes != null ? pageIndexes.Length : 0)), ProgressMonitor.getCPtr(new CancelationTokenProgressMonitor(mon)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Same without a progress monitor.
  /// </summary>
  public void MovePages(uint insertAt, uint[] pageIndexes) {
    unsafe{ fixed (uint *ppageIndexes = pageIndexes) {

    pdfcorePINVOKE.Document_MovePages__SWIG_1(swigCPtr, insertAt, new MarshalBuffer((IntPtr)ppageIndexes, (uint)(pageIndexes != null ? pageIndexes.Length : 0)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Key and value cross the boundary as plain strings; the managed side does no validation or
  /// mapping of the key.
  /// </summary>
  public string GetInfoString(string infoDictKey) {
    string __result = pdfcorePINVOKE.Document_GetInfoString(swigCPtr, infoDictKey);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Writes one info entry through the native side; the key is passed as given.
  /// </summary>
  public void SetInfoString(string infoDictKey, string infoValue) {
    pdfcorePINVOKE.Document_SetInfoString(swigCPtr, infoDictKey, infoValue);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The XMP packet comes back as one string. SetXmpMetadata takes the same form.
  /// </summary>
  public string GetXmpMetadata() {
    string __result = pdfcorePINVOKE.Document_GetXmpMetadata(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Passes the whole packet string to the native side; no parsing happens here.
  /// </summary>
  public void SetXmpMetadata(string xmpPacket) {
    pdfcorePINVOKE.Document_SetXmpMetadata(swigCPtr, xmpPacket);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to PDFAFlavor without a range check, so an unknown native value becomes
  /// an undefined enum value rather than an error.
  /// </summary>
  public PDFAFlavor GetPDFAFlavor() {
    PDFAFlavor __result = (PDFAFlavor)pdfcorePINVOKE.Document_GetPDFAFlavor(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Always returns a wrapper, never null, created with ownership of the native date the call
  /// returns.
  /// </summary>
  public PDDateTime GetCreationDate() {
    PDDateTime __result = new PDDateTime(pdfcorePINVOKE.Document_GetCreationDate(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The date is passed by native pointer through PDDateTime.getCPtr.
  /// </summary>
  public void SetCreationDate(PDDateTime date) {
    pdfcorePINVOKE.Document_SetCreationDate(swigCPtr, PDDateTime.getCPtr(date));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same shape as GetCreationDate: the result is wrapped unconditionally with ownership true.
  /// </summary>
  public PDDateTime GetModDate() {
    PDDateTime __result = new PDDateTime(pdfcorePINVOKE.Document_GetModDate(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Mirrors SetCreationDate for the modification date.
  /// </summary>
  public void SetModDate(PDDateTime date) {
    pdfcorePINVOKE.Document_SetModDate(swigCPtr, PDDateTime.getCPtr(date));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The layout travels as a string; no enum or validation is applied on the managed side.
  /// </summary>
  public void SetPageLayout(string layout) {
    pdfcorePINVOKE.Document_SetPageLayout(swigCPtr, layout);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the layout string read from the native document.
  /// </summary>
  public string GetPageLayout() {
    string __result = pdfcorePINVOKE.Document_GetPageLayout(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Page mode is also string-based, like the layout.
  /// </summary>
  public void SetPageMode(string mode) {
    pdfcorePINVOKE.Document_SetPageMode(swigCPtr, mode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public string GetPageMode() {
    string __result = pdfcorePINVOKE.Document_GetPageMode(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The enum is cast to int for the native call. GetPageDirection casts back the same way.
  /// </summary>
  public void SetPageDirection(PDPageDirection direction) {
    pdfcorePINVOKE.Document_SetPageDirection(swigCPtr, (int)direction);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public PDPageDirection GetPageDirection() {
    // As with GetPDFAFlavor, an unknown native int becomes an undefined PDPageDirection value
    // without error.
    PDPageDirection __result = (PDPageDirection)pdfcorePINVOKE.Document_GetPageDirection(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Builds an XObject from a Content wrapper passed by native pointer; the result is owning, or
  /// null on a zero pointer.
  /// </summary>
  public XObject CreateFormXObject(Content content) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFormXObject(swigCPtr, Content.getCPtr(content));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new XObject(__result, true);
  }

  /// <summary>
  /// Both pattern enums are cast to int. bbox and content go by native pointer, and the steps go as
  /// floats, for example xStep = 10, yStep = 10 for a square tile.
  /// </summary>
  public Pattern CreatePatternTiling(PDETilingPatternPaintType paintType, PDETilingPatternTilingType tilingType, RectF bbox, float xStep, float yStep, Content content) {
    IntPtr __result = pdfcorePINVOKE.Document_CreatePatternTiling(swigCPtr, (int)paintType, (int)tilingType, RectF.getCPtr(bbox), xStep, yStep, Content.getCPtr(content));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Pattern(__result, true);
  }

  /// <summary>
  /// Shading variant: a single Shading wrapper is passed by native pointer.
  /// </summary>
  public Pattern CreatePatternShading(Shading shading) {
    IntPtr __result = pdfcorePINVOKE.Document_CreatePatternShading(swigCPtr, Shading.getCPtr(shading));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Pattern(__result, true);
  }

  /// <summary>
  /// Fullest font overload. forceSysFont and createFlags are forwarded unchanged, and shorter
  /// overloads call separate native entry points that omit them.
  /// </summary>
  public Font CreateFontFromInfo(PDFontInfo fontInfo, bool forceSysFont, uint createFlags) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFontFromInfo__SWIG_0(swigCPtr, PDFontInfo.getCPtr(fontInfo), forceSysFont, createFlags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Without createFlags.
  /// </summary>
  public Font CreateFontFromInfo(PDFontInfo fontInfo, bool forceSysFont) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFontFromInfo__SWIG_1(swigCPtr, PDFontInfo.getCPtr(fontInfo), forceSysFont);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Font info only; neither flag is sent.
  /// </summary>
  public Font CreateFontFromInfo(PDFontInfo fontInfo) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFontFromInfo__SWIG_2(swigCPtr, PDFontInfo.getCPtr(fontInfo));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Returns a new owning Font wrapper. The input font wrapper is not changed or released on the
  /// managed side.
  /// </summary>
  public Font CreateFontEmbeddedCopy(Font font, uint createFlags) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFontEmbeddedCopy__SWIG_0(swigCPtr, Font.getCPtr(font), createFlags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Same without createFlags.
  /// </summary>
  public Font CreateFontEmbeddedCopy(Font font) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFontEmbeddedCopy__SWIG_1(swigCPtr, Font.getCPtr(font));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Produces a separate owning Font; the argument wrapper keeps its own ownership.
  /// </summary>
  public Font ConvertFontToType0(Font font, uint createFlags) {
    IntPtr __result = pdfcorePINVOKE.Document_ConvertFontToType0__SWIG_0(swigCPtr, Font.getCPtr(font), createFlags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Same without createFlags.
  /// </summary>
  public Font ConvertFontToType0(Font font) {
    IntPtr __result = pdfcorePINVOKE.Document_ConvertFontToType0__SWIG_1(swigCPtr, Font.getCPtr(font));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Font(__result, true);
  }

  /// <summary>
  /// Count read fresh from the native side, so it reflects AddFormField and RemoveFormField calls.
  /// </summary>
  public uint GetNumFormFields() {
    uint __result = pdfcorePINVOKE.Document_GetNumFormFields(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Like GetPage, each call returns a new owning wrapper, or null for a zero pointer.
  /// </summary>
  public FormField GetFormField(uint index) {
    IntPtr __result = pdfcorePINVOKE.Document_GetFormField(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FormField(__result, true);
  }

  /// <summary>
  /// The field is passed by native pointer; the managed wrapper remains with the caller.
  /// </summary>
  public void AddFormField(FormField field) {
    pdfcorePINVOKE.Document_AddFormField(swigCPtr, FormField.getCPtr(field));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same marshaling as AddFormField: only the field's native pointer is sent.
  /// </summary>
  public void RemoveFormField(FormField field) {
    pdfcorePINVOKE.Document_RemoveFormField(swigCPtr, FormField.getCPtr(field));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates a field from a full name and a type string; flags are forwarded as a raw uint.
  /// </summary>
  public FormField CreateFormField(string fullname, string type, uint flags) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFormField__SWIG_0(swigCPtr, fullname, type, flags);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FormField(__result, true);
  }

  /// <summary>
  /// Same without flags, through a separate native entry point.
  /// </summary>
  public FormField CreateFormField(string fullname, string type) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFormField__SWIG_1(swigCPtr, fullname, type);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FormField(__result, true);
  }

  /// <summary>
  /// Lookup by full name; a zero native pointer yields null, so callers must check for it.
  /// </summary>
  public FormField FindFormField(string fullname) {
    IntPtr __result = pdfcorePINVOKE.Document_FindFormField(swigCPtr, fullname);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FormField(__result, true);
  }

  /// <summary>
  /// The field is identified by its native pointer and the new name is passed as a string.
  /// </summary>
  public void RenameFormField(FormField field, string fullname) {
    pdfcorePINVOKE.Document_RenameFormField(swigCPtr, FormField.getCPtr(field), fullname);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an array of native field handles from the list. A null list gives a zero-length array,
  /// and a null element becomes IntPtr.Zero through getCPtr. For example, three fields give a
  /// 3-element array sent as MarshalBuffer(ptr, 3). exclude is forwarded unchanged.
  /// </summary>
  public void ExportFormFDF(string path, IReadOnlyList<FormField> fields, bool exclude) {

      int ssv1 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues1 = new IntPtr[ssv1];
      for (int i=0; i<ssv1; i++) somevalues1[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        // fixed on a zero-length array yields a null pointer, so a null or empty list is sent as
        // (null, 0).
        fixed (IntPtr *pvalues1 = somevalues1)
          pdfcorePINVOKE.Document_ExportFormFDF__SWIG_0(swigCPtr, path, new MarshalBuffer((IntPtr)pvalues1, (uint)somevalues1.Length), exclude);
        // The fixed statement covers only the native call; the pending-exception check runs after
        // the pin is released.
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// Same handle marshaling as above, without the exclude flag.
  /// </summary>
  public void ExportFormFDF(string path, IReadOnlyList<FormField> fields) {

      int ssv1 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues1 = new IntPtr[ssv1];
      for (int i=0; i<ssv1; i++) somevalues1[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues1 = somevalues1)
          pdfcorePINVOKE.Document_ExportFormFDF__SWIG_1(swigCPtr, path, new MarshalBuffer((IntPtr)pvalues1, (uint)somevalues1.Length));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// Path-only variant: no field list crosses, which uses a different native entry point from
  /// sending an empty list.
  /// </summary>
  public void ExportFormFDF(string path) {
    pdfcorePINVOKE.Document_ExportFormFDF__SWIG_2(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same field-handle marshaling; the native result pointer is converted to a managed byte array
  /// by SWIG_vector_bytes_out_to_array only after the pending-exception check, so no conversion is
  /// attempted on error.
  /// </summary>
  public byte[] ExportFormFDFToMemory(IReadOnlyList<FormField> fields, bool exclude) {

      int ssv1 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues1 = new IntPtr[ssv1];
      for (int i=0; i<ssv1; i++) somevalues1[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues1 = somevalues1)
          {
          IntPtr __result = pdfcorePINVOKE.Document_ExportFormFDFToMemory__SWIG_0(swigCPtr, new MarshalBuffer((IntPtr)pvalues1, (uint)somevalues1.Length), exclude);
          if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
          }        }
  }

  /// <summary>
  /// Same without exclude.
  /// </summary>
  public byte[] ExportFormFDFToMemory(IReadOnlyList<FormField> fields) {

      int ssv1 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues1 = new IntPtr[ssv1];
      for (int i=0; i<ssv1; i++) somevalues1[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues1 = somevalues1)
          {
          IntPtr __result = pdfcorePINVOKE.Document_ExportFormFDFToMemory__SWIG_1(swigCPtr, new MarshalBuffer((IntPtr)pvalues1, (uint)somevalues1.Length));
          if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
          }        }
  }

  /// <summary>
  /// No field list is sent; the result is converted to a byte array the same way.
  /// </summary>
  public byte[] ExportFormFDFToMemory() {
    IntPtr __result = pdfcorePINVOKE.Document_ExportFormFDFToMemory__SWIG_2(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
  }

  /// <summary>
  /// Combines the stream adapter of SaveToStream with the field-handle marshaling of ExportFormFDF.
  /// The adapter is created first, and the using block disposes it whether the export completes or
  /// throws.
  /// </summary>
  public void ExportFormFDFToStream(System.IO.Stream sink, IReadOnlyList<FormField> fields, bool exclude) {

      using (StreamWriteSinkAdapter tmpsink2 = new StreamWriteSinkAdapter(sink))
      {
      int ssv2 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues2 = new IntPtr[ssv2];
      for (int i=0; i<ssv2; i++) somevalues2[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues2 = somevalues2)
          pdfcorePINVOKE.Document_ExportFormFDFToStream__SWIG_0(swigCPtr, IWriteSink.getCPtr(tmpsink2), new MarshalBuffer((IntPtr)pvalues2, (uint)somevalues2.Length), exclude);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
      }
  }

  /// <summary>
  /// Same without exclude.
  /// </summary>
  public void ExportFormFDFToStream(System.IO.Stream sink, IReadOnlyList<FormField> fields) {

      using (StreamWriteSinkAdapter tmpsink3 = new StreamWriteSinkAdapter(sink))
      {
      int ssv3 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues3 = new IntPtr[ssv3];
      for (int i=0; i<ssv3; i++) somevalues3[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues3 = somevalues3)
          pdfcorePINVOKE.Document_ExportFormFDFToStream__SWIG_1(swigCPtr, IWriteSink.getCPtr(tmpsink3), new MarshalBuffer((IntPtr)pvalues3, (uint)somevalues3.Length));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
      }
  }

  /// <summary>
  /// Sink-only variant: no field list, only the adapter's native pointer.
  /// </summary>
  public void ExportFormFDFToStream(System.IO.Stream sink) {
      using (StreamWriteSinkAdapter tmpsink4 = new StreamWriteSinkAdapter(sink))
      {
    pdfcorePINVOKE.Document_ExportFormFDFToStream__SWIG_2(swigCPtr, IWriteSink.getCPtr(tmpsink4));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }
  }

  /// <summary>
  /// Import reads from a file path passed as a string.
  /// </summary>
  public void ImportFormFDF(string path) {
    pdfcorePINVOKE.Document_ImportFormFDF(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pins the span as in OpenDocumentFromMemory; an empty span is sent as (null, 0).
  /// </summary>
  public void ImportFormFDFFromMemory(ReadOnlySpan<byte> data) {
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {

    pdfcorePINVOKE.Document_ImportFormFDFFromMemory(swigCPtr, new MarshalBuffer((IntPtr)pdata, (uint)data.Length));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Wraps source in a StreamDataSourceAdapter, passing true as its second argument where
  /// OpenDocumentFromStream passes false. The using block disposes the adapter as soon as the
  /// import returns or throws, since nothing refers to it afterward.
  /// </summary>
  public void ImportFormFDFFromStream(System.IO.Stream source) {
      using (StreamDataSourceAdapter tmpsource = new StreamDataSourceAdapter(source, true))
      {
        pdfcorePINVOKE.Document_ImportFormFDFFromStream(swigCPtr, IDataSource.getCPtr(tmpsource));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }
  }

  /// <summary>
  /// XFDF counterpart of ExportFormFDF with the same handle marshaling: null list or null elements
  /// become an empty buffer or zero handles.
  /// </summary>
  public void ExportFormXFDF(string path, IReadOnlyList<FormField> fields, bool exclude) {

      int ssv4 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues4 = new IntPtr[ssv4];
      for (int i=0; i<ssv4; i++) somevalues4[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues4 = somevalues4)
          pdfcorePINVOKE.Document_ExportFormXFDF__SWIG_0(swigCPtr, path, new MarshalBuffer((IntPtr)pvalues4, (uint)somevalues4.Length), exclude);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// Same without exclude.
  /// </summary>
  public void ExportFormXFDF(string path, IReadOnlyList<FormField> fields) {

      int ssv5 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues5 = new IntPtr[ssv5];
      for (int i=0; i<ssv5; i++) somevalues5[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues5 = somevalues5)
          pdfcorePINVOKE.Document_ExportFormXFDF__SWIG_1(swigCPtr, path, new MarshalBuffer((IntPtr)pvalues5, (uint)somevalues5.Length));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// Path-only, with no field list sent.
  /// </summary>
  public void ExportFormXFDF(string path) {
    pdfcorePINVOKE.Document_ExportFormXFDF__SWIG_2(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// XFDF bytes are returned through SWIG_vector_bytes_out_to_array after the pending check, as in
  /// the FDF version.
  /// </summary>
  public byte[] ExportFormXFDFToMemory(IReadOnlyList<FormField> fields, bool exclude) {

      int ssv6 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues6 = new IntPtr[ssv6];
      for (int i=0; i<ssv6; i++) somevalues6[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues6 = somevalues6)
          {
          IntPtr __result = pdfcorePINVOKE.Document_ExportFormXFDFToMemory__SWIG_0(swigCPtr, new MarshalBuffer((IntPtr)pvalues6, (uint)somevalues6.Length), exclude);
          if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
          }        }
  }

  /// <summary>
  /// Same without exclude.
  /// </summary>
  public byte[] ExportFormXFDFToMemory(IReadOnlyList<FormField> fields) {

      int ssv7 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues7 = new IntPtr[ssv7];
      for (int i=0; i<ssv7; i++) somevalues7[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues7 = somevalues7)
          {
          IntPtr __result = pdfcorePINVOKE.Document_ExportFormXFDFToMemory__SWIG_1(swigCPtr, new MarshalBuffer((IntPtr)pvalues7, (uint)somevalues7.Length));
          if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
          }        }
  }

  /// <summary>
  /// No field list; the whole result is converted to a managed byte array.
  /// </summary>
  public byte[] ExportFormXFDFToMemory() {
    IntPtr __result = pdfcorePINVOKE.Document_ExportFormXFDFToMemory__SWIG_2(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(__result);
  }

  /// <summary>
  /// Stream export: the adapter lives for the using block and the handle array is built inside it.
  /// </summary>
  public void ExportFormXFDFToStream(System.IO.Stream sink, IReadOnlyList<FormField> fields, bool exclude) {

      using (StreamWriteSinkAdapter tmpsink5 = new StreamWriteSinkAdapter(sink))
      {
      int ssv8 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues8 = new IntPtr[ssv8];
      for (int i=0; i<ssv8; i++) somevalues8[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues8 = somevalues8)
          pdfcorePINVOKE.Document_ExportFormXFDFToStream__SWIG_0(swigCPtr, IWriteSink.getCPtr(tmpsink5), new MarshalBuffer((IntPtr)pvalues8, (uint)somevalues8.Length), exclude);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
      }
  }

  /// <summary>
  /// Same without exclude.
  /// </summary>
  public void ExportFormXFDFToStream(System.IO.Stream sink, IReadOnlyList<FormField> fields) {

      using (StreamWriteSinkAdapter tmpsink6 = new StreamWriteSinkAdapter(sink))
      {
      int ssv9 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues9 = new IntPtr[ssv9];
      for (int i=0; i<ssv9; i++) somevalues9[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues9 = somevalues9)
          pdfcorePINVOKE.Document_ExportFormXFDFToStream__SWIG_1(swigCPtr, IWriteSink.getCPtr(tmpsink6), new MarshalBuffer((IntPtr)pvalues9, (uint)somevalues9.Length));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
      }
  }

  /// <summary>
  /// Sink-only XFDF export.
  /// </summary>
  public void ExportFormXFDFToStream(System.IO.Stream sink) {
      using (StreamWriteSinkAdapter tmpsink7 = new StreamWriteSinkAdapter(sink))
      {
    pdfcorePINVOKE.Document_ExportFormXFDFToStream__SWIG_2(swigCPtr, IWriteSink.getCPtr(tmpsink7));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }
  }

  /// <summary>
  /// Imports XFDF from a file path.
  /// </summary>
  public void ImportFormXFDF(string path) {
    pdfcorePINVOKE.Document_ImportFormXFDF(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Pinned-span import; the buffer is fixed only while the native call runs.
  /// </summary>
  public void ImportFormXFDFFromMemory(ReadOnlySpan<byte> data) {
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {

    pdfcorePINVOKE.Document_ImportFormXFDFFromMemory(swigCPtr, new MarshalBuffer((IntPtr)pdata, (uint)data.Length));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }}
  }

  /// <summary>
  /// Same adapter handling as ImportFormFDFFromStream: the second constructor argument is true and
  /// the adapter is disposed when the call ends.
  /// </summary>
  public void ImportFormXFDFFromStream(System.IO.Stream source) {
      using (StreamDataSourceAdapter tmpsource1 = new StreamDataSourceAdapter(source, true))
      {
        pdfcorePINVOKE.Document_ImportFormXFDFFromStream(swigCPtr, IDataSource.getCPtr(tmpsource1));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      }
  }

  /// <summary>
  /// Marshals the field list the same way as ExportFormFDF and returns a low-level Object built by
  /// the native side, or null on a zero pointer.
  /// </summary>
  public Telranix.Pdf.Object CreateActionFieldsData(IReadOnlyList<FormField> fields) {

      int ssv10 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues10 = new IntPtr[ssv10];
      for (int i=0; i<ssv10; i++) somevalues10[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues10 = somevalues10)
          {
          IntPtr __result = pdfcorePINVOKE.Document_CreateActionFieldsData(swigCPtr, new MarshalBuffer((IntPtr)pvalues10, (uint)somevalues10.Length ));
          if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
          return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
          }        }
  }

  /// <summary>
  /// Resets the listed fields with raw flags. A null or empty list is still sent, as (null, 0), to
  /// this entry point.
  /// </summary>
  public void ResetForm(IReadOnlyList<FormField> fields, uint flags) {

      int ssv11 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues11 = new IntPtr[ssv11];
      for (int i=0; i<ssv11; i++) somevalues11[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues11 = somevalues11)
          pdfcorePINVOKE.Document_ResetForm__SWIG_0(swigCPtr, new MarshalBuffer((IntPtr)pvalues11, (uint)somevalues11.Length), flags);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// Same list marshaling without flags.
  /// </summary>
  public void ResetForm(IReadOnlyList<FormField> fields) {

      int ssv12 = fields != null ? fields.Count : 0;
      IntPtr[] somevalues12 = new IntPtr[ssv12];
      for (int i=0; i<ssv12; i++) somevalues12[i] = FormField.getCPtr(fields[i]).Handle;
      unsafe {
        fixed (IntPtr *pvalues12 = somevalues12)
          pdfcorePINVOKE.Document_ResetForm__SWIG_1(swigCPtr, new MarshalBuffer((IntPtr)pvalues12, (uint)somevalues12.Length));
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
  }

  /// <summary>
  /// No list crosses at all, which is a different native entry point from passing an empty list to
  /// the overloads above.
  /// </summary>
  public void ResetForm() {
    pdfcorePINVOKE.Document_ResetForm__SWIG_2(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Signature state is read from the native document on each call.
  /// </summary>
  public bool IsSigned() {
    bool __result = pdfcorePINVOKE.Document_IsSigned(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The signature field is passed by native pointer and the output path as a string.
  /// </summary>
  public void SaveSignedVersion(FormField sigField, string path) {
    pdfcorePINVOKE.Document_SaveSignedVersion(swigCPtr, FormField.getCPtr(sigField), path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The action factories share one pattern: build a native action from the arguments, then return
  /// an owning Action, or null on a zero pointer. Each call returns a new wrapper.
  /// </summary>
  public Action CreateActionURI(string uri) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionURI(swigCPtr, uri);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// The destination is passed by native pointer through Dest.getCPtr.
  /// </summary>
  public Action CreateActionGoTo(Dest dest) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionGoTo(swigCPtr, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// Combines a FileSpec pointer with a page index in the target file.
  /// </summary>
  public Action CreateActionGoToR(FileSpec fileSpec, uint pageIndex) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionGoToR(swigCPtr, FileSpec.getCPtr(fileSpec), pageIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// The script source is passed as one string with no processing on the managed side.
  /// </summary>
  public Action CreateActionJavaScript(string jscode) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionJavaScript(swigCPtr, jscode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// The server address is passed as a string unchanged.
  /// </summary>
  public Action CreateActionSubmitForm(string serverUri) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionSubmitForm(swigCPtr, serverUri);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  public Action CreateActionResetForm() {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionResetForm(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  public Action CreateActionHide() {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionHide(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  public Action CreateActionNamed(string name) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateActionNamed(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// Stores the action in the native document. GetOpenAction returns a fresh wrapper on each call,
  /// not the object passed in here.
  /// </summary>
  public void SetOpenAction(Action action) {
    pdfcorePINVOKE.Document_SetOpenAction(swigCPtr, Action.getCPtr(action));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero native pointer yields null.
  /// </summary>
  public Action GetOpenAction() {
    IntPtr __result = pdfcorePINVOKE.Document_GetOpenAction(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// Destination factories take a page index plus view parameters. Overloads ending in isRemote
  /// forward that flag, and the shorter ones omit it through separate native entry points. The
  /// point goes by native pointer and zoom as a float.
  /// </summary>
  public Dest CreateDestXYZ(uint pageIndex, PointF xy, float zoom, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestXYZ__SWIG_0(swigCPtr, pageIndex, PointF.getCPtr(xy), zoom, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestXYZ(uint pageIndex, PointF xy, float zoom) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestXYZ__SWIG_1(swigCPtr, pageIndex, PointF.getCPtr(xy), zoom);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// Fit takes only the page index, plus isRemote here.
  /// </summary>
  public Dest CreateDestFit(uint pageIndex, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFit__SWIG_0(swigCPtr, pageIndex, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFit(uint pageIndex) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFit__SWIG_1(swigCPtr, pageIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitH adds a top coordinate as a float.
  /// </summary>
  public Dest CreateDestFitH(uint pageIndex, float top, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitH__SWIG_0(swigCPtr, pageIndex, top, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitH(uint pageIndex, float top) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitH__SWIG_1(swigCPtr, pageIndex, top);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitV adds a left coordinate.
  /// </summary>
  public Dest CreateDestFitV(uint pageIndex, float left, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitV__SWIG_0(swigCPtr, pageIndex, left, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitV(uint pageIndex, float left) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitV__SWIG_1(swigCPtr, pageIndex, left);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitR passes a rectangle by native pointer.
  /// </summary>
  public Dest CreateDestFitR(uint pageIndex, RectF rect, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitR__SWIG_0(swigCPtr, pageIndex, RectF.getCPtr(rect), isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitR(uint pageIndex, RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitR__SWIG_1(swigCPtr, pageIndex, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitB takes only the page index, like Fit.
  /// </summary>
  public Dest CreateDestFitB(uint pageIndex, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitB__SWIG_0(swigCPtr, pageIndex, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitB(uint pageIndex) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitB__SWIG_1(swigCPtr, pageIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitBH carries a top coordinate, like FitH.
  /// </summary>
  public Dest CreateDestFitBH(uint pageIndex, float top, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitBH__SWIG_0(swigCPtr, pageIndex, top, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitBH(uint pageIndex, float top) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitBH__SWIG_1(swigCPtr, pageIndex, top);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// FitBV carries a left coordinate, like FitV.
  /// </summary>
  public Dest CreateDestFitBV(uint pageIndex, float left, bool isRemote) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitBV__SWIG_0(swigCPtr, pageIndex, left, isRemote);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  public Dest CreateDestFitBV(uint pageIndex, float left) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDestFitBV__SWIG_1(swigCPtr, pageIndex, left);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// Writes the open destination into the native document. GetOpenDestination wraps whatever the
  /// native side returns in a new Dest.
  /// </summary>
  public void SetOpenDestination(Dest dest) {
    pdfcorePINVOKE.Document_SetOpenDestination(swigCPtr, Dest.getCPtr(dest));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Dest GetOpenDestination() {
    IntPtr __result = pdfcorePINVOKE.Document_GetOpenDestination(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Dest(__result, true);
  }

  /// <summary>
  /// Looks up a document-level script by name; a zero pointer yields null.
  /// </summary>
  public Action GetDocLevelJSAction(string name) {
    IntPtr __result = pdfcorePINVOKE.Document_GetDocLevelJSAction(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Action(__result, true);
  }

  /// <summary>
  /// Removes document-level scripts with one native call; no name is passed.
  /// </summary>
  public void RemoveDocLevelJS() {
    pdfcorePINVOKE.Document_RemoveDocLevelJS(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Attachments are keyed by name. GetNumAttachments with GetAttachmentNameByIndex lets callers
  /// enumerate the names that this method resolves.
  /// </summary>
  public FileSpec GetAttachment(string name) {
    IntPtr __result = pdfcorePINVOKE.Document_GetAttachment(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FileSpec(__result, true);
  }

  /// <summary>
  /// The name and the FileSpec native pointer are passed together.
  /// </summary>
  public void AddAttachment(string name, FileSpec filespec) {
    pdfcorePINVOKE.Document_AddAttachment(swigCPtr, name, FileSpec.getCPtr(filespec));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAttachment(string name) {
    pdfcorePINVOKE.Document_RemoveAttachment(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint GetNumAttachments() {
    uint __result = pdfcorePINVOKE.Document_GetNumAttachments(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the name at index as a string.
  /// </summary>
  public string GetAttachmentNameByIndex(uint index) {
    string __result = pdfcorePINVOKE.Document_GetAttachmentNameByIndex(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Both the file-system name and the path are passed as strings; the result is an owning
  /// FileSpec, or null.
  /// </summary>
  public FileSpec CreateFileSpec(string fileSys, string path) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFileSpec(swigCPtr, fileSys, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FileSpec(__result, true);
  }

  /// <summary>
  /// Builds a FileSpec from a path; a zero native pointer yields null.
  /// </summary>
  public FileSpec CreateEmbeddedFile(string path) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateEmbeddedFile(swigCPtr, path);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new FileSpec(__result, true);
  }

  /// <summary>
  /// Count read fresh, so it reflects AddOutputIntent and RemoveOutputIntent.
  /// </summary>
  public uint GetNumOutputIntents() {
    uint __result = pdfcorePINVOKE.Document_GetNumOutputIntents(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// A new owning wrapper per call, or null.
  /// </summary>
  public OutputIntent GetOutputIntent(uint index) {
    IntPtr __result = pdfcorePINVOKE.Document_GetOutputIntent(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new OutputIntent(__result, true);
  }

  public void AddOutputIntent(OutputIntent oi) {
    pdfcorePINVOKE.Document_AddOutputIntent(swigCPtr, OutputIntent.getCPtr(oi));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The intent is identified by its native pointer.
  /// </summary>
  public void RemoveOutputIntent(OutputIntent oi) {
    pdfcorePINVOKE.Document_RemoveOutputIntent(swigCPtr, OutputIntent.getCPtr(oi));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a wrapper for the existing root, or null when the native side returns a zero pointer.
  /// CreateRootBookmark is a separate call.
  /// </summary>
  public Bookmark GetRootBookmark() {
    IntPtr __result = pdfcorePINVOKE.Document_GetRootBookmark(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Bookmark(__result, true);
  }

  public Bookmark CreateRootBookmark() {
    IntPtr __result = pdfcorePINVOKE.Document_CreateRootBookmark(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Bookmark(__result, true);
  }

  /// <summary>
  /// Owning wrapper or null, read from the native side on each call.
  /// </summary>
  public OCConfig GetOCConfig() {
    IntPtr __result = pdfcorePINVOKE.Document_GetOCConfig(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new OCConfig(__result, true);
  }

  public void SetOCConfig(OCConfig config) {
    pdfcorePINVOKE.Document_SetOCConfig(swigCPtr, OCConfig.getCPtr(config));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Count of alternate configurations for indexing GetOCAltConfig.
  /// </summary>
  public uint GetNumOCAltConfigs() {
    uint __result = pdfcorePINVOKE.Document_GetNumOCAltConfigs(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  public OCConfig GetOCAltConfig(uint index) {
    IntPtr __result = pdfcorePINVOKE.Document_GetOCAltConfig(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new OCConfig(__result, true);
  }

  /// <summary>
  /// Creates a named group; the result is owning, or null.
  /// </summary>
  public OCGroup CreateOCGroup(string name) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateOCGroup(swigCPtr, name);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new OCGroup(__result, true);
  }

  public uint GetNumOCGroups() {
    uint __result = pdfcorePINVOKE.Document_GetNumOCGroups(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  public OCGroup GetOCGroup(uint index) {
    IntPtr __result = pdfcorePINVOKE.Document_GetOCGroup(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new OCGroup(__result, true);
  }

  /// <summary>
  /// Returns null when the native side gives a zero pointer. CreateStructTree and RemoveStructTree
  /// are the matching create and remove calls.
  /// </summary>
  public StructTreeRoot GetStructTree() {
    IntPtr __result = pdfcorePINVOKE.Document_GetStructTree(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new StructTreeRoot(__result, true);
  }

  public StructTreeRoot CreateStructTree() {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStructTree(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new StructTreeRoot(__result, true);
  }

  public void RemoveStructTree() {
    pdfcorePINVOKE.Document_RemoveStructTree(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Annotation factories return an owning Annot, or null on a zero pointer. Geometry goes by
  /// native pointer through RectF.getCPtr.
  /// </summary>
  public Annot CreateTextAnnot(RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateTextAnnot(swigCPtr, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// Pairs a rectangle with an Action passed by native pointer.
  /// </summary>
  public Annot CreateLinkAnnot(RectF rect, Action action) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateLinkAnnot(swigCPtr, RectF.getCPtr(rect), Action.getCPtr(action));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// The markup type is a string and the color a raw uint; the quads go by native pointer.
  /// </summary>
  public Annot CreateTextMarkupAnnot(string type, uint color, QuadPoints quads) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateTextMarkupAnnot(swigCPtr, type, color, QuadPoints.getCPtr(quads));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// Color as uint and line width as float; the nested point lists go as a PointFVectorVector
  /// pointer.
  /// </summary>
  public Annot CreateInkAnnot(uint color, float lineWidth, PointFVectorVector points) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateInkAnnot(swigCPtr, color, lineWidth, PointFVectorVector.getCPtr(points));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  public Annot CreateFreeTextAnnot(RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFreeTextAnnot(swigCPtr, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// The appearance XObject is passed by native pointer alongside the rectangle.
  /// </summary>
  public Annot CreateStampAnnot(RectF rect, XObject appearance) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStampAnnot(swigCPtr, RectF.getCPtr(rect), XObject.getCPtr(appearance));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// Ties a FormField to a rectangle; both go by native pointer.
  /// </summary>
  public Annot CreateWidgetAnnot(FormField field, RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateWidgetAnnot(swigCPtr, FormField.getCPtr(field), RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// The FileSpec and rectangle are both passed by native pointer.
  /// </summary>
  public Annot CreateFileAttachmentAnnot(FileSpec fileSpec, RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateFileAttachmentAnnot(swigCPtr, FileSpec.getCPtr(fileSpec), RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  public Annot CreatePopupAnnot(RectF rect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreatePopupAnnot(swigCPtr, RectF.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Annot(__result, true);
  }

  /// <summary>
  /// Lookup by numeric id; a zero pointer yields null. Each call returns a new wrapper.
  /// </summary>
  public Telranix.Pdf.Object GetObjectByID(uint id) {
    IntPtr __result = pdfcorePINVOKE.Document_GetObjectByID(swigCPtr, id);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Owning wrapper for the root object, or null.
  /// </summary>
  public Telranix.Pdf.Object GetRootObject() {
    IntPtr __result = pdfcorePINVOKE.Document_GetRootObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object GetInfoObject() {
    IntPtr __result = pdfcorePINVOKE.Document_GetInfoObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Low-level object factories: each overload with indirect forwards it, and the shorter ones omit
  /// it through separate entry points.
  /// </summary>
  public Telranix.Pdf.Object CreateBoolObject(bool value, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateBoolObject__SWIG_0(swigCPtr, value, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateBoolObject(bool value) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateBoolObject__SWIG_1(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// The value is a 64-bit long, so values beyond int range cross unchanged.
  /// </summary>
  public Telranix.Pdf.Object CreateIntObject(long value, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateIntObject__SWIG_0(swigCPtr, value, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateIntObject(long value) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateIntObject__SWIG_1(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// The value crosses as a 32-bit float.
  /// </summary>
  public Telranix.Pdf.Object CreateRealObject(float value, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateRealObject__SWIG_0(swigCPtr, value, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateRealObject(float value) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateRealObject__SWIG_1(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Takes text as a .NET string; contrast CreateStringObject below, which also takes a hex flag.
  /// </summary>
  public Telranix.Pdf.Object CreateStringObjectUnicode(string unicode, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStringObjectUnicode__SWIG_0(swigCPtr, unicode, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateStringObjectUnicode(string unicode) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStringObjectUnicode__SWIG_1(swigCPtr, unicode);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// The string and the hex flag are forwarded unchanged.
  /// </summary>
  public Telranix.Pdf.Object CreateStringObject(string bytes, bool hex, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStringObject__SWIG_0(swigCPtr, bytes, hex, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateStringObject(string bytes, bool hex) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStringObject__SWIG_1(swigCPtr, bytes, hex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateStringObject(string bytes) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateStringObject__SWIG_2(swigCPtr, bytes);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Name objects follow the same indirect and no-indirect overload pattern.
  /// </summary>
  public Telranix.Pdf.Object CreateNameObject(string value, bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateNameObject__SWIG_0(swigCPtr, value, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateNameObject(string value) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateNameObject__SWIG_1(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Array and dict factories always take indirect; there is no shorter overload.
  /// </summary>
  public Telranix.Pdf.Object CreateArrayObject(bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateArrayObject(swigCPtr, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  public Telranix.Pdf.Object CreateDictObject(bool indirect) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateDictObject(swigCPtr, indirect);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Pins data as in OpenDocumentFromMemory, so an empty span goes out as (null, 0). Both
  /// dictionary arguments go through Object.getCPtr, and encodeSource is forwarded unchanged.
  /// </summary>
  public Telranix.Pdf.Object CreateStreamObject(ReadOnlySpan<byte> data, Telranix.Pdf.Object attributesDict, Telranix.Pdf.Object encodeParms, bool encodeSource) {
    unsafe{ fixed (byte *pdata = &data.GetPinnableReference()) {

    IntPtr __result = pdfcorePINVOKE.Document_CreateStreamObject(swigCPtr, new MarshalBuffer((IntPtr)pdata, (uint)data.Length ), Telranix.Pdf.Object.getCPtr(attributesDict), Telranix.Pdf.Object.getCPtr(encodeParms), encodeSource);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
      }}
  }

  /// <summary>
  /// Returns a new owning Object built by the native side from source's pointer, or null.
  /// </summary>
  public Telranix.Pdf.Object CopyObject(Telranix.Pdf.Object source) {
    IntPtr __result = pdfcorePINVOKE.Document_CopyObject(swigCPtr, Telranix.Pdf.Object.getCPtr(source));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new Telranix.Pdf.Object(__result, true);
  }

  /// <summary>
  /// Wraps the native stream in a ReadStream that owns it, then in a ReadStreamAdapter, so callers
  /// get a System.IO.Stream. A zero pointer gives null instead.
  /// </summary>
  public System.IO.Stream OpenXfaStream() {
    IntPtr __result = pdfcorePINVOKE.Document_OpenXfaStream(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new ReadStreamAdapter(new ReadStream(__result, true));
  }

  /// <summary>
  /// Wrapped unconditionally with ownership true; never null.
  /// </summary>
  public StdSecurityParams GetStandardSecurityParams() {
    StdSecurityParams __result = new StdSecurityParams(pdfcorePINVOKE.Document_GetStandardSecurityParams(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The requested parameters go by native pointer.
  /// </summary>
  public void SetStandardSecurityParams(StdSecurityParams requestedParams) {
    pdfcorePINVOKE.Document_SetStandardSecurityParams(swigCPtr, StdSecurityParams.getCPtr(requestedParams));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One native call with no arguments besides the handle.
  /// </summary>
  public void RemoveSecurity() {
    pdfcorePINVOKE.Document_RemoveSecurity(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsEncrypted() {
    bool __result = pdfcorePINVOKE.Document_IsEncrypted(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Both enums are cast to int; the password overload adds a string. The result is the native
  /// bool.
  /// </summary>
  public bool RequestPermission(PDPermReqObj object_, PDPermReqOp operation, string password) {
    bool __result = pdfcorePINVOKE.Document_RequestPermission__SWIG_0(swigCPtr, (int)object_, (int)operation, password);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Same without a password.
  /// </summary>
  public bool RequestPermission(PDPermReqObj object_, PDPermReqOp operation) {
    bool __result = pdfcorePINVOKE.Document_RequestPermission__SWIG_1(swigCPtr, (int)object_, (int)operation);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// The source document goes through Document.getCPtr, so null becomes a zero handle. The result
  /// is an owning XObject, or null.
  /// </summary>
  public XObject ImportIcon(Document source, uint pageIndex) {
    IntPtr __result = pdfcorePINVOKE.Document_ImportIcon__SWIG_0(swigCPtr, Document.getCPtr(source), pageIndex);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new XObject(__result, true);
  }

  /// <summary>
  /// Variant without a page index.
  /// </summary>
  public XObject ImportIcon(Document source) {
    IntPtr __result = pdfcorePINVOKE.Document_ImportIcon__SWIG_1(swigCPtr, Document.getCPtr(source));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new XObject(__result, true);
  }

  /// <summary>
  /// Passes iconDoc and icon by native pointer together with the target position.
  /// </summary>
  public void CreatePageFromIcon(uint insertAt, Document iconDoc, XObject icon) {
    pdfcorePINVOKE.Document_CreatePageFromIcon(swigCPtr, insertAt, Document.getCPtr(iconDoc), XObject.getCPtr(icon));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsTaggedPDF() {
    bool __result = pdfcorePINVOKE.Document_IsTaggedPDF(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Creates a fresh native document. The chained constructor runs first, so the wrapper already
  /// owns the pointer when the pending-exception check runs.
  /// </summary>
  public Document() : this(pdfcorePINVOKE.new_Document__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native document from rhs, with null rhs becoming a zero handle through getCPtr.
  /// The new wrapper owns its own pointer, and _sourceStream is not copied, so rhs's stream adapter
  /// stays tied to rhs.
  /// </summary>
  public Document(Document rhs) : this(pdfcorePINVOKE.new_Document__SWIG_1(Document.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bitmap is passed by native pointer; the result is an owning XObject, or null.
  /// </summary>
  public XObject CreateImageXObject(Bitmap bitmap) {
    IntPtr __result = pdfcorePINVOKE.Document_CreateImageXObject(swigCPtr, Bitmap.getCPtr(bitmap));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (__result == IntPtr.Zero) ? null : new XObject(__result, true);
  }

    /// <summary>
    /// Opens from a managed Stream. Unlike the import methods, the adapter must outlive this call
    /// because it is stored in the returned document.
    /// </summary>
    public static Document OpenDocumentFromStream(System.IO.Stream stream, string password = null)
    {
        // Not in a using block: on success ownership moves to the document, and on failure the
        // catch below disposes it.
        StreamDataSourceAdapter tmpsource = new StreamDataSourceAdapter(stream, false);
        try
        {
            // Null or empty password selects the overload without one, so both "" and null open
            // with no password.
            var doc = string.IsNullOrEmpty(password) ?
              OpenDocumentFromStreamImpl(tmpsource) : OpenDocumentFromStreamImpl(tmpsource, password);
            // From here the document disposes the adapter in Dispose(true). If the native open
            // returns a zero pointer without a pending exception, doc is null and this assignment
            // throws NullReferenceException, which the catch handles like any other failure.
            doc._sourceStream = tmpsource;
            return doc;
        }
        catch
        {
            // Releases the adapter on any failure, then a bare throw rethrows the original
            // exception with its stack trace.
            tmpsource.Dispose();
            throw;
        }
    }
}
}
