/*
 * Wraps a native date-time record with separate integer fields for year through second, plus a
 * time-zone sign, hour and minute. Each property is a direct pass-through: the setter writes the
 * int to the native field and the getter reads it back. Both throw what
 * SWIGPendingException.Retrieve returns when Pending is set afterwards. No field is validated or
 * normalised here, so values such as month 13 or minute 75 reach the native setter unchanged.
 * swigCMemOwn decides whether disposing deletes the native record through delete_PDDateTime.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;

public class PDDateTime : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper is only a view. Disposing it drops the pointer but leaves
  /// the native object to its real owner.
  /// </summary>
  internal PDDateTime(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PDDateTime obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership transfer for an owned wrapper: the flag is cleared before Dispose, so no delete
  /// happens, and the handle read beforehand is returned for the new owner. Afterwards this wrapper
  /// holds a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(PDDateTime obj) {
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
  /// Runs only if Dispose was never called, since Dispose suppresses finalization. It still deletes
  /// an owned native record.
  /// </summary>
  ~PDDateTime() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// disposing is not consulted, so explicit and finalizer paths do the same work under the lock.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PDDateTime(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Fields are read and written one native call at a time with no combined setter. A date changed
  /// field by field therefore passes through intermediate mixed states.
  /// </summary>
  public int year {
    set {
      pdfcorePINVOKE.PDDateTime_year_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_year_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int month {
    set {
      pdfcorePINVOKE.PDDateTime_month_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_month_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int day {
    set {
      pdfcorePINVOKE.PDDateTime_day_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_day_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int hour {
    set {
      pdfcorePINVOKE.PDDateTime_hour_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_hour_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int minute {
    set {
      pdfcorePINVOKE.PDDateTime_minute_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_minute_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int second {
    set {
      pdfcorePINVOKE.PDDateTime_second_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_second_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// tz_sign, tz_hour and tz_minute are independent ints. Nothing here ties them together or limits
  /// tz_sign to particular values.
  /// </summary>
  public int tz_sign {
    set {
      pdfcorePINVOKE.PDDateTime_tz_sign_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_tz_sign_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int tz_hour {
    set {
      pdfcorePINVOKE.PDDateTime_tz_hour_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_tz_hour_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public int tz_minute {
    set {
      pdfcorePINVOKE.PDDateTime_tz_minute_set(swigCPtr, value);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = pdfcorePINVOKE.PDDateTime_tz_minute_get(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native record owned by this wrapper. Field values before any setter runs come
  /// from the native side.
  /// </summary>
  public PDDateTime() : this(pdfcorePINVOKE.new_PDDateTime(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
