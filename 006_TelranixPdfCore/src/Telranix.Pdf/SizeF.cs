/*
 * Represents a floating-point width and height as a native object layered over PDSizeF. The
 * constructor passes an upcast pointer to the base and keeps its own handle for SizeF calls.
 * Dispose deletes through the SizeF entry point and then runs the base Dispose. Tuple conversion,
 * deconstruction, exact equality and hashing read the inherited width and height in managed code.
 * Rounding, tolerance comparison and area checks run natively.
 */
namespace Telranix.Pdf;

using System;
using System.Runtime.InteropServices;

public class SizeF : PDSizeF, IEquatable<SizeF> {
  /// <summary>
  /// Handle typed as SizeF; the base class holds the upcast pointer produced by SizeF_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal SizeF(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.SizeF_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SizeF obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SizeF obj) {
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
  /// Clears the inherited ownership flag before deleting, so base.Dispose, which runs afterwards
  /// under the same lock, sees the object as no longer owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_SizeF(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static implicit operator SizeF((float Width, float Height) t) {
      // Each conversion allocates a new owned native size. For example, (2.5f, 4f) becomes a SizeF
      // whose ToString gives SizeF(2.5, 4).
      return new (t.Width, t.Height);
  }

  public void Deconstruct(out float width, out float height) {
      width = this.width;
      height = this.height;
  }

  public override string ToString() {
      return $"SizeF({width}, {height})";
  }

  /// <summary>
  /// Exact float comparison of both fields. (1f, 2f) and (1.000001f, 2f) are unequal here;
  /// Equals(SizeF, float) compares with a tolerance. GetHashCode hashes the same pair, so sizes
  /// that are equal here hash alike.
  /// </summary>
  public bool Equals(SizeF other) => other is not null && (width, height) == (other.width, other.height);

  public override bool Equals(object obj) => obj is SizeF sizei && Equals(sizei);

  public override int GetHashCode() => (width, height).GetHashCode();

  public static bool operator ==(SizeF lhs, SizeF rhs)
  {
      // Reference equality also covers the case where both sides are null.
      if (ReferenceEquals(lhs, rhs))
      {
          return true;
      }

      if (lhs is null || rhs is null)
      {
          return false;
      }

      return lhs.Equals(rhs);
  }

  public static bool operator !=(SizeF lhs, SizeF rhs) => !(lhs == rhs);

  /// <summary>
  /// Each constructor in this group allocates a new native object that this wrapper owns.
  /// </summary>
  public SizeF() : this(pdfcorePINVOKE.new_SizeF__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeF(SizeF that) : this(pdfcorePINVOKE.new_SizeF__SWIG_1(SizeF.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeF(float width_, float height_) : this(pdfcorePINVOKE.new_SizeF__SWIG_2(width_, height_), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeF(PDSizeF that) : this(pdfcorePINVOKE.new_SizeF__SWIG_3(PDSizeF.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeF(PDSizeI sizei) : this(pdfcorePINVOKE.new_SizeF__SWIG_4(PDSizeI.getCPtr(sizei)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public SizeI Round() {
    // Returns a new SizeI that owns its native object; Floor and Ceil follow the same pattern.
    SizeI ret = new SizeI(pdfcorePINVOKE.SizeF_Round(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SizeI Floor() {
    SizeI ret = new SizeI(pdfcorePINVOKE.SizeF_Floor(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SizeI Ceil() {
    SizeI ret = new SizeI(pdfcorePINVOKE.SizeF_Ceil(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Equals(SizeF that, float eps) {
    // Tolerance comparison done natively with eps; neither == nor GetHashCode uses it.
    bool ret = pdfcorePINVOKE.SizeF_Equals(swigCPtr, SizeF.getCPtr(that), eps);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetArea() {
    float ret = pdfcorePINVOKE.SizeF_GetArea(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsAreaEmpty() {
    bool ret = pdfcorePINVOKE.SizeF_IsAreaEmpty(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
