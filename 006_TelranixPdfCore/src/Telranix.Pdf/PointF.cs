/*
 * Wraps a native point of two floats held through a handle, adding managed value-style equality,
 * tuple conversion and deconstruction on top of operations that each forward to a pdfcorePINVOKE
 * call. Every native call is followed by a check of SWIGPendingException, so an error raised on
 * the native side is thrown as a managed exception as soon as the call returns. Whether a wrapper
 * deletes its native object on Dispose depends on the cMemoryOwn flag given at construction. The
 * constructors and most factory results own their objects, but VectorNormalize returns a wrapper
 * that does not. Equality and hashing read x and y, which this class inherits from PDPointF.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;
  public class PointF : PDPointF, IEquatable<PointF> {
    /// <summary>
    /// Handle to this class's own native pointer. The base constructor receives the upcast form of
    /// the same cPtr.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base gets PointF_SWIGUpcast(cPtr) together with the ownership flag, while this class
    /// keeps the raw cPtr. cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    internal PointF(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.PointF_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(PointF obj) {
      // A null wrapper maps to a zero handle, so static methods such as Distance pass a null
      // argument on to native code as a zero pointer instead of failing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Hands the native pointer to a new owner. The wrapper stops owning it and is disposed, which
    /// zeroes its handle without deleting anything, and the old handle is returned. It throws if
    /// the wrapper does not own the memory, and returns a zero handle for null.
    /// </summary>
    internal static new HandleRef swigRelease(PointF obj) {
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

    protected override void Dispose(bool disposing) {
      // The lock makes concurrent Dispose calls run one at a time. The zero-handle test makes any
      // later call skip the delete.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The inherited ownership flag is cleared before delete_PointF and before base.Dispose
            // runs, so the base sees the object as no longer owned.
            swigCMemOwn = false;
            pdfcorePINVOKE.delete_PointF(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Each conversion allocates a new owned native point. For example, PointF p = (1.5f, 2f);
    /// gives x 1.5 and y 2.
    /// </summary>
    public static implicit operator PointF((float x, float y) t)
    {
        return new PointF(t.x, t.y);
    }

    public void Deconstruct(out float x, out float y)
    {
        x = this.x;
        y = this.y;
    }

    public override string ToString()
    {
        return $"PointF({x}, {y})";
    }

    /// <summary>
    /// Compares x and y with exact float equality: (1f, 2f) equals (1f, 2f), but a point with a NaN
    /// coordinate never equals itself. other != null goes through operator ==, which returns at its
    /// null test before it would call Equals again.
    /// </summary>
    public bool Equals(PointF other)
    {
        return other != null && this.x == other.x && this.y == other.y;
    }

    public override bool Equals(object obj)
    {
        return obj is PointF o && Equals(o);
    }

    /// <summary>
    /// The hash comes from the (x, y) tuple, so it agrees with the exact Equals. Points that are
    /// equal only under the eps overload may hash differently.
    /// </summary>
    public override int GetHashCode()
    {
        return (x, y).GetHashCode();
    }

    /// <summary>
    /// The same reference, including both null, is equal and exactly one null is unequal. Otherwise
    /// the exact coordinate Equals decides.
    /// </summary>
    public static bool operator ==(PointF lhs, PointF rhs)
    {
        if (ReferenceEquals(lhs, rhs))
            return true;
        if (lhs is null || rhs is null)
            return false;

        return lhs.Equals(rhs);
    }

    public static bool operator !=(PointF lhs, PointF rhs) => !(lhs == rhs);
    /// <summary>
    /// A pending native exception is retrieved and thrown after the constructor's native call, so
    /// the caller never receives a wrapper from a failed construction.
    /// </summary>
    public PointF() : this(pdfcorePINVOKE.new_PointF__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public PointF(PointF that) : this(pdfcorePINVOKE.new_PointF__SWIG_1(PointF.getCPtr(that)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public PointF(float X_, float Y_) : this(pdfcorePINVOKE.new_PointF__SWIG_2(X_, Y_), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owned point from the argument's native object. The argument is passed through
    /// getCPtr rather than swigRelease, so its wrapper keeps its own ownership.
    /// </summary>
    public PointF(PDPointF that) : this(pdfcorePINVOKE.new_PointF__SWIG_3(PDPointF.getCPtr(that)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public PointF(PDPointI pointi) : this(pdfcorePINVOKE.new_PointF__SWIG_4(PDPointI.getCPtr(pointi)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Round, Floor and Ceil each return a new PointI that owns the native result.
    /// </summary>
    public PointI Round() {
      PointI ret = new PointI(pdfcorePINVOKE.PointF_Round(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public PointI Floor() {
      PointI ret = new PointI(pdfcorePINVOKE.PointF_Floor(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public PointI Ceil() {
      PointI ret = new PointI(pdfcorePINVOKE.PointF_Ceil(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Compares natively within eps. It is separate from the exact Equals, operator == and
    /// GetHashCode.
    /// </summary>
    public bool Equals(PointF that, float eps) {
      bool ret = pdfcorePINVOKE.PointF_Equals(swigCPtr, PointF.getCPtr(that), eps);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Offset, Mul and Div return nothing and act on this wrapper's native point. MakeOffset
    /// instead returns a new owned point.
    /// </summary>
    public void Offset(float dx, float dy) {
      pdfcorePINVOKE.PointF_Offset(swigCPtr, dx, dy);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public static PointF MakeOffset(PointF point, float dx, float dy) {
      PointF ret = new PointF(pdfcorePINVOKE.PointF_MakeOffset(PointF.getCPtr(point), dx, dy), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Mul(float num) {
      pdfcorePINVOKE.PointF_Mul(swigCPtr, num);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Div(float num) {
      pdfcorePINVOKE.PointF_Div(swigCPtr, num);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public static float DistanceSquared(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_DistanceSquared(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static float Distance(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_Distance(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// DistanceToEdge and TestSide pass this point along with a and b to native code, whereas the
    /// static distance methods take both points as arguments.
    /// </summary>
    public float DistanceToEdge(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_DistanceToEdge(swigCPtr, PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static float DistanceManhattan(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_DistanceManhattan(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float TestSide(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_TestSide(swigCPtr, PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PointF AtCenter(PointF a, PointF b) {
      PointF ret = new PointF(pdfcorePINVOKE.PointF_AtCenter(PointF.getCPtr(a), PointF.getCPtr(b)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float VectorMagnitudeSquared() {
      float ret = pdfcorePINVOKE.PointF_VectorMagnitudeSquared(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public float VectorMagnitude() {
      float ret = pdfcorePINVOKE.PointF_VectorMagnitude(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static float VectorDotProduct(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_VectorDotProduct(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static float VectorCrossProduct(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_VectorCrossProduct(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static float VectorAngleBetween(PointF a, PointF b) {
      float ret = pdfcorePINVOKE.PointF_VectorAngleBetween(PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public PointF VectorNormalize() {
      // Wrapped with cMemoryOwn false, so disposing the returned PointF never deletes its native
      // object.
      PointF ret = new PointF(pdfcorePINVOKE.PointF_VectorNormalize(swigCPtr), false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public static PointF VectorNormalTo(PointF v) {
      // Unlike VectorNormalize, this result owns its native object, which is deleted when the
      // wrapper is disposed.
      PointF ret = new PointF(pdfcorePINVOKE.PointF_VectorNormalTo(PointF.getCPtr(v)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
