/*
 * Derives from PDPointI: the base gets the pointer converted by pdfcorePINVOKE.PointI_SWIGUpcast,
 * while swigCPtr keeps the unconverted one. Dispose releases that one via delete_PointI when
 * owned, clears the inherited ownership flag, and then defers to base.Dispose.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class PointI : PDPointI {
  private HandleRef swigCPtr;

  internal PointI(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.PointI_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_PointI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a native point from X_ and Y_ that this wrapper owns; a pending native exception is
  /// thrown after construction.
  /// </summary>
  public PointI(int X_, int Y_) : this(pdfcorePINVOKE.new_PointI__SWIG_2(X_, Y_), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
