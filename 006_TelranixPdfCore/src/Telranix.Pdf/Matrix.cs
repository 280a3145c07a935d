namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;

public class Matrix : PDMatrix, IEquatable<Matrix> {
  /// <summary>
  /// Pointer to the native Matrix itself. The base class is given the upcast pointer for the same
  /// object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base class, so this class reads and writes the inherited swigCMemOwn
  /// flag.
  /// </summary>
  internal Matrix(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.Matrix_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Matrix obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native object to a new owner: ownership is cleared before Dispose, so Dispose only
  /// zeroes the pointer without deleting, and the saved handle is returned. A null argument gives a
  /// zero handle, and a non-owning wrapper throws.
  /// </summary>
  internal static HandleRef swigRelease(Matrix obj) {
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
  /// Deletes the native matrix through delete_Matrix when owned. It clears the inherited ownership
  /// flag before base.Dispose runs, and the base call stays inside the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Matrix(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Allows code like Matrix m = (1, 0, 0, 1, 10, 20); each item fills a through f in order,
  /// creating a new native matrix.
  /// </summary>
  public static implicit operator Matrix((float, float, float, float, float, float) t) {
    return new Matrix(t.Item1, t.Item2, t.Item3, t.Item4, t.Item5, t.Item6);
  }

  /// <summary>
  /// Supports var (a, b, c, d, e, f) = m; by reading the six inherited component properties.
  /// </summary>
  public void Deconstruct(out float a, out float b, out float c, out float d, out float e, out float f) {
    a = this.a;
    b = this.b;
    c = this.c;
    d = this.d;
    e = this.e;
    f = this.f;
  }

  public override string ToString() {
    return string.Format("Matrix({0}, {1}, {2}, {3}, {4}, {5})", a, b, c, d, e, f);
  }

  public static Matrix operator *(Matrix lhs, Matrix rhs) {
    return Concat(lhs, rhs);
  }

  /// <summary>
  /// Compares all six components with exact float equality, so 1.0f and 1.0000001f differ; use
  /// Equals(that, eps) when a tolerance is needed.
  /// </summary>
  public bool Equals(Matrix other) {
    return !ReferenceEquals(other, null) && a == other.a && b == other.b && c == other.c && d == other.d && e == other.e && f == other.f;
  }

  /// <summary>
  /// A non-Matrix or null argument fails the as-cast and gives false.
  /// </summary>
  public override bool Equals(object obj) {
    Matrix other = obj as Matrix;
    return !ReferenceEquals(other, null) && Equals(other);
  }

  /// <summary>
  /// Hashes the same six values that Equals compares, so equal matrices share a hash.
  /// </summary>
  public override int GetHashCode() {
    return (a, b, c, d, e, f).GetHashCode();
  }

  /// <summary>
  /// Two nulls are equal; exactly one null is unequal; otherwise component equality decides.
  /// </summary>
  public static bool operator ==(Matrix lhs, Matrix rhs) {
    return ReferenceEquals(lhs, rhs) || (!ReferenceEquals(lhs, null) && !ReferenceEquals(rhs, null) && lhs.Equals(rhs));
  }

  public static bool operator !=(Matrix lhs, Matrix rhs) {
    return !(lhs == rhs);
  }

  /// <summary>
  /// Each constructor creates a new owned native matrix and rethrows any native error raised while
  /// it was built.
  /// </summary>
  public Matrix() : this(pdfcorePINVOKE.new_Matrix__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a separate native copy, so later in-place changes to either matrix do not affect the
  /// other.
  /// </summary>
  public Matrix(Matrix that) : this(pdfcorePINVOKE.new_Matrix__SWIG_1(getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public Matrix(float a_, float b_, float c_, float d_, float e_, float f_) : this(pdfcorePINVOKE.new_Matrix__SWIG_2(a_, b_, c_, d_, e_, f_), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Accepts any PDMatrix and builds a new owned Matrix from it through its PDMatrix pointer.
  /// </summary>
  public Matrix(PDMatrix that) : this(pdfcorePINVOKE.new_Matrix__SWIG_3(PDMatrix.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The comparison, including the tolerance, runs natively, unlike Equals(Matrix), which checks
  /// exact component equality.
  /// </summary>
  public bool Equals(Matrix that, float eps) {
    bool ret = pdfcorePINVOKE.Matrix_Equals(swigCPtr, getCPtr(that), eps);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsIdentity() {
    bool ret = pdfcorePINVOKE.Matrix_IsIdentity(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned matrix and leaves both operands unchanged; operator * calls this with the
  /// same argument order.
  /// </summary>
  public static Matrix Concat(Matrix lhs, Matrix rhs) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Concat(getCPtr(lhs), getCPtr(rhs)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result wraps a new native point that the caller owns; the input point is not modified.
  /// MapSize, MapRect and MapQuad follow the same pattern.
  /// </summary>
  public PointF MapPoint(PointF point) {
    PointF ret = new PointF(pdfcorePINVOKE.Matrix_MapPoint(swigCPtr, PointF.getCPtr(point)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SizeF MapSize(SizeF size) {
    SizeF ret = new SizeF(pdfcorePINVOKE.Matrix_MapSize(swigCPtr, SizeF.getCPtr(size)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public RectF MapRect(RectF rect) {
    RectF ret = new RectF(pdfcorePINVOKE.Matrix_MapRect(swigCPtr, RectF.getCPtr(rect)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Quad MapQuad(Quad quad) {
    Quad ret = new Quad(pdfcorePINVOKE.Matrix_MapQuad(swigCPtr, Quad.getCPtr(quad)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetScalingX() {
    float ret = pdfcorePINVOKE.Matrix_GetScalingX(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetScalingY() {
    float ret = pdfcorePINVOKE.Matrix_GetScalingY(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasRotation() {
    bool ret = pdfcorePINVOKE.Matrix_HasRotation(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetRotation() {
    float ret = pdfcorePINVOKE.Matrix_GetRotation(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public float GetRotationDegrees() {
    float ret = pdfcorePINVOKE.Matrix_GetRotationDegrees(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returned as double although the components are float.
  /// </summary>
  public double Determinant() {
    double ret = pdfcorePINVOKE.Matrix_Determinant(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static Scaling overloads build a new matrix; the origin overloads pass the point through to
  /// native code as the fixed centre.
  /// </summary>
  public static Matrix Scaling(float value) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_0(value), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Scaling(float x, float y) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_1(x, y), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Scaling(SizeF scaling) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_2(SizeF.getCPtr(scaling)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Scaling(float value, PointF origin) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_3(value, PointF.getCPtr(origin)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Scaling(float x, float y, PointF origin) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_4(x, y, PointF.getCPtr(origin)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Scaling(SizeF scaling, PointF origin) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Scaling__SWIG_5(SizeF.getCPtr(scaling), PointF.getCPtr(origin)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Scale overloads change this matrix in place and return nothing; use Scaling when a separate
  /// matrix is wanted.
  /// </summary>
  public void Scale(float value) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_0(swigCPtr, value);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(float x, float y) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_1(swigCPtr, x, y);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(SizeF scaling) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_2(swigCPtr, SizeF.getCPtr(scaling));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(float value, PointF origin) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_3(swigCPtr, value, PointF.getCPtr(origin));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(float x, float y, PointF origin) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_4(swigCPtr, x, y, PointF.getCPtr(origin));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Scale(SizeF scaling, PointF origin) {
    pdfcorePINVOKE.Matrix_Scale__SWIG_5(swigCPtr, SizeF.getCPtr(scaling), PointF.getCPtr(origin));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Angle is in radians; RotationDegree takes degrees instead.
  /// </summary>
  public static Matrix Rotation(double radians) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Rotation__SWIG_0(radians), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Rotation(double radians, PointF origin) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Rotation__SWIG_1(radians, PointF.getCPtr(origin)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes this matrix in place; Rotation returns a new matrix instead.
  /// </summary>
  public void Rotate(double radians) {
    pdfcorePINVOKE.Matrix_Rotate__SWIG_0(swigCPtr, radians);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Rotate(double radians, PointF origin) {
    pdfcorePINVOKE.Matrix_Rotate__SWIG_1(swigCPtr, radians, PointF.getCPtr(origin));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static Matrix RotationDegree(double degree) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_RotationDegree__SWIG_0(degree), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix RotationDegree(double degree, PointF origin) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_RotationDegree__SWIG_1(degree, PointF.getCPtr(origin)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Degree counterpart of Rotate; also changes this matrix in place.
  /// </summary>
  public void RotateDegree(double degree) {
    pdfcorePINVOKE.Matrix_RotateDegree__SWIG_0(swigCPtr, degree);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RotateDegree(double degree, PointF origin) {
    pdfcorePINVOKE.Matrix_RotateDegree__SWIG_1(swigCPtr, degree, PointF.getCPtr(origin));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The width and height overloads pass their extent to native code, while the parameterless ones
  /// do not.
  /// </summary>
  public static Matrix ReflectionX(float width) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_ReflectionX__SWIG_0(width), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix ReflectionX() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_ReflectionX__SWIG_1(), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix ReflectionY(float height) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_ReflectionY__SWIG_0(height), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix ReflectionY() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_ReflectionY__SWIG_1(), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reflect methods change this matrix in place, mirroring the static Reflection factories.
  /// </summary>
  public void ReflectX(float width) {
    pdfcorePINVOKE.Matrix_ReflectX__SWIG_0(swigCPtr, width);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReflectX() {
    pdfcorePINVOKE.Matrix_ReflectX__SWIG_1(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReflectY(float height) {
    pdfcorePINVOKE.Matrix_ReflectY__SWIG_0(swigCPtr, height);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void ReflectY() {
    pdfcorePINVOKE.Matrix_ReflectY__SWIG_1(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsReflected() {
    bool ret = pdfcorePINVOKE.Matrix_IsReflected(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new matrix; Translate applies the same offset to this matrix in place.
  /// </summary>
  public static Matrix Translation(float x, float y) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Translation__SWIG_0(x, y), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix Translation(PointF v) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_Translation__SWIG_1(PointF.getCPtr(v)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Translate(float x, float y) {
    pdfcorePINVOKE.Matrix_Translate__SWIG_0(swigCPtr, x, y);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Translate(PointF v) {
    pdfcorePINVOKE.Matrix_Translate__SWIG_1(swigCPtr, PointF.getCPtr(v));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool IsInvertible() {
    bool ret = pdfcorePINVOKE.Matrix_IsInvertible(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Always returns a new owned wrapper; IsInvertible can be checked first.
  /// </summary>
  public Matrix InverseOrIdentity() {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_InverseOrIdentity(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new owned matrix computed natively from the two rectangles, which are not modified;
  /// RectToRectProportional has the same form.
  /// </summary>
  public static Matrix RectToRect(RectF source, RectF dest) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_RectToRect(RectF.getCPtr(source), RectF.getCPtr(dest)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Matrix RectToRectProportional(RectF source, RectF dest) {
    Matrix ret = new Matrix(pdfcorePINVOKE.Matrix_RectToRectProportional(RectF.getCPtr(source), RectF.getCPtr(dest)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native query on this matrix; like the other queries, it rethrows a pending native error before
  /// returning.
  /// </summary>
  public bool DoesPreserveRects() {
    bool ret = pdfcorePINVOKE.Matrix_DoesPreserveRects(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
