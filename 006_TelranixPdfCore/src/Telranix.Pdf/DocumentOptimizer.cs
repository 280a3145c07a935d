/*
 * Runs document optimization through static calls. Each call passes a Document, a destination path
 * and PDFOptimizeOptions to native code and rethrows any error that native code left pending. The
 * static methods need no instance. An instance only holds a native handle, which is freed by
 * Dispose or the finalizer and only when owned.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;
using System.Threading;

public class DocumentOptimizer : global::System.IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DocumentOptimizer(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DocumentOptimizer obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(DocumentOptimizer obj) {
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

  ~DocumentOptimizer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls from both deleting the native object. Ownership is
  /// cleared before the delete, and the handle is always zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_DocumentOptimizer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public static void Optimize(Document document, string destPath, PDFOptimizeOptions options, CancellationToken progress) {
    // The CancellationToken is wrapped in a new pdfcore.CancelationTokenProgressMonitor for this
    // call only, and its handle is passed as the progress argument.
    pdfcorePINVOKE.DocumentOptimizer_Optimize__SWIG_0(Document.getCPtr(document), destPath, PDFOptimizeOptions.getCPtr(options), ProgressMonitor.getCPtr(new pdfcore.CancelationTokenProgressMonitor(progress)));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overload passes no progress monitor, so there is no CancellationToken to observe.
  /// </summary>
  public static void Optimize(Document document, string destPath, PDFOptimizeOptions options) {
    pdfcorePINVOKE.DocumentOptimizer_Optimize__SWIG_1(Document.getCPtr(document), destPath, PDFOptimizeOptions.getCPtr(options));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new native object is owned and is freed by Dispose or the finalizer.
  /// </summary>
  public DocumentOptimizer() : this(pdfcorePINVOKE.new_DocumentOptimizer(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
