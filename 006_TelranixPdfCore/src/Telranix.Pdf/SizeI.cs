/*
 * Integer counterpart of SizeF, layered over PDSizeI, with the same ownership rules, the same
 * layered Dispose and the same tuple conveniences. Equality works differently. Equals(SizeI) calls
 * the native comparison, and both Equals(object) and == end there. GetHashCode, however, is
 * computed in managed code from width and height.
 */
namespace Telranix.Pdf;

using System;
using System.Runtime.InteropServices;

public class SizeI : PDSizeI, IEquatable<SizeI> {
  private HandleRef swigCPtr;

  internal SizeI(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.SizeI_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SizeI obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SizeI obj) {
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
  /// Deletes through the SizeI entry point and clears the inherited ownership flag before
  /// base.Dispose runs, so the base sees the object as no longer owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_SizeI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static implicit operator SizeI((int Width, int Height) t) {
      // Allocates a new owned native size; for example, (3, 4) converts to a SizeI whose ToString
      // gives SizeI(3, 4).
      return new (t.Width, t.Height);
  }

  public void Deconstruct(out int width, out int height) {
      width = this.width;
      height = this.height;
  }

  public override string ToString() {
      return $"SizeI({width}, {height})";
  }

  /// <summary>
  /// Non-SizeI arguments, including null, return false before the native comparison is reached.
  /// </summary>
  public override bool Equals(object obj) => obj is SizeI sizei && Equals(sizei);

  /// <summary>
  /// Computed in managed code from width and height, separately from the native Equals.
  /// </summary>
  public override int GetHashCode() => (width, height).GetHashCode();

  public static bool operator ==(SizeI lhs, SizeI rhs)
  {
      if (ReferenceEquals(lhs, rhs))
      {
          return true;
      }

      // Keeps a null operand away from the native Equals, where getCPtr would turn it into a zero
      // handle.
      if (lhs is null || rhs is null)
      {
          return false;
      }

      return lhs.Equals(rhs);
  }

  public static bool operator !=(SizeI lhs, SizeI rhs) => !(lhs == rhs);

  public SizeI() : this(pdfcorePINVOKE.new_SizeI__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeI(SizeI that) : this(pdfcorePINVOKE.new_SizeI__SWIG_1(SizeI.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeI(int width_, int height_) : this(pdfcorePINVOKE.new_SizeI__SWIG_2(width_, height_), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeI(PDSizeI sz) : this(pdfcorePINVOKE.new_SizeI__SWIG_3(PDSizeI.getCPtr(sz)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Equals(SizeI that) {
    // Native comparison; both == and Equals(object) route here once null and type checks have
    // passed.
    bool ret = pdfcorePINVOKE.SizeI_Equals(swigCPtr, SizeI.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int GetArea() {
    int ret = pdfcorePINVOKE.SizeI_GetArea(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAreaEmpty() {
    bool ret = pdfcorePINVOKE.SizeI_IsAreaEmpty(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
