/*
 * Derives from PDQuad: the base receives the pointer after pdfcorePINVOKE.Quad_SWIGUpcast, while
 * swigCPtr keeps the original one. Dispose frees the original via delete_Quad if owned, clears the
 * inherited swigCMemOwn, and then calls base.Dispose under the same lock.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class Quad : PDQuad {
  private HandleRef swigCPtr;

  internal Quad(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.Quad_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Quad obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Quad(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

}

}
