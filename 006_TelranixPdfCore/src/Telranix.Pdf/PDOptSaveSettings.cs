/*
 * Carries save options for native code in a native settings record: a raw flags word, an
 * image-quality enum and an image DPI. Each property reads or writes the native field directly
 * through pdfcorePINVOKE and then rethrows any pending native exception. Lifetime follows the
 * ownership flag: owned records are deleted once on Dispose or finalization, and swigRelease can
 * pass an owned record to native code without deleting it.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PDOptSaveSettings : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal PDOptSaveSettings(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDOptSaveSettings obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(PDOptSaveSettings obj) {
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

  ~PDOptSaveSettings() {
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
          // Runs only while the handle is non-zero and the flag is set, and both are cleared
          // afterwards.
          pdfcorePINVOKE.delete_PDOptSaveSettings(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Passed through as a raw uint; no bit is tested or combined here.
  /// </summary>
  public uint flags {
    set {
      pdfcorePINVOKE.PDOptSaveSettings_flags_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      uint ret = pdfcorePINVOKE.PDOptSaveSettings_flags_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The enum crosses the boundary as its int value. Setting casts to int and reading casts back,
  /// so an integer with no named member comes back as that number without error.
  /// </summary>
  public PDOptSaveImageQuality imageQuality {
    set {
      pdfcorePINVOKE.PDOptSaveSettings_imageQuality_set(swigCPtr, (int)value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      PDOptSaveImageQuality ret = (PDOptSaveImageQuality)pdfcorePINVOKE.PDOptSaveSettings_imageQuality_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// This wrapper does no range check, so zero or negative values reach native code unchanged.
  /// </summary>
  public int imageDpi {
    set {
      pdfcorePINVOKE.PDOptSaveSettings_imageDpi_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDOptSaveSettings_imageDpi_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The settings record is allocated natively and owned by this wrapper.
  /// </summary>
  public PDOptSaveSettings() : this(pdfcorePINVOKE.new_PDOptSaveSettings(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
