/*
 * Wraps a native integer rectangle so managed code can build, measure, move, grow, combine and
 * compare rectangles while the edges live in native memory. Every member forwards to a
 * pdfcorePINVOKE entry point on this wrapper's handle, then rethrows any exception the native call
 * left pending. In-place members such as Offset, Inflate, Extend and the Sort methods change this
 * rectangle. The static Make variants and the point and size getters return fresh wrappers that
 * own their own native objects. The tuple conversion and equality operators let a RectI be written
 * and compared like a value, yet each instance is still a disposable native object.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

/// <summary>
/// Holds a second handle to the same native object as its PDRectI base; the base gets the pointer
/// converted by RectI_SWIGUpcast, so base members and RectI members each reach the object through
/// the pointer type they expect.
/// </summary>
public class RectI : PDRectI, System.IEquatable<RectI> {
  /// <summary>
  /// Handle passed to every RectI_ native call; Dispose replaces it with a zero handle, which is
  /// how a repeated Dispose knows there is nothing left to free.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Only wraps a pointer that already exists; cMemoryOwn decides whether Dispose deletes the
  /// native rectangle, and every public constructor passes true.
  /// </summary>
  internal RectI(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.RectI_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RectI obj) {
    // A null wrapper maps to a zero handle, so a call such as MakeUnion(a, null) passes a zero
    // pointer instead of failing here with a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native rectangle to a new owner: it refuses wrappers that do not own their memory,
  /// and the null case yields a zero handle.
  /// </summary>
  internal static HandleRef swigRelease(RectI obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      // Read before Dispose, because Dispose overwrites swigCPtr with a zero handle.
      HandleRef ptr = obj.swigCPtr;
      // Clearing the inherited ownership flag first makes the Dispose below drop the wrapper
      // without deleting the native rectangle, which now belongs to whoever receives ptr.
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

   protected override void Dispose(bool disposing) {
    // The lock stops two Dispose calls on the same wrapper from both reaching delete_RectI.
    lock(this) {
      // A zero handle means the wrapper was already disposed or released, so a second call skips
      // straight to the base.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_RectI(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always runs, and only after swigCMemOwn is false, so the base sees the rectangle as no
      // longer owned and can clear its own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Lets a tuple stand in for a rectangle: RectI r = (0, 0, 10, 20); allocates a new owned native
  /// rectangle with left 0, top 0, right 10, bottom 20.
  /// </summary>
  public static implicit operator RectI((int left, int top, int right, int bottom) t) => new RectI(t.left, t.top, t.right, t.bottom);
  /// <summary>
  /// Supports var (l, t, r, b) = rect; by reading the left, top, right and bottom members in that
  /// order.
  /// </summary>
  public void Deconstruct(out int left, out int top, out int right, out int bottom) => (left, top, right, bottom) = (this.left, this.top, this.right, this.bottom);
  public override string ToString() => $"RectI({left}, {top}, {right}, {bottom})";
  /// <summary>
  /// A non-RectI argument, null included, gives false; a RectI goes on to the native comparison in
  /// Equals(RectI).
  /// </summary>
  public override bool Equals(object obj) => (obj is RectI) && Equals(obj as RectI);
  /// <summary>
  /// Hashes the four edges as a tuple, so two wrappers over different native objects with edges (0,
  /// 0, 10, 20) get the same hash.
  /// </summary>
  public override int GetHashCode() => (left, top, right, bottom).GetHashCode();
  /// <summary>
  /// The same reference, or both null, gives true; exactly one null gives false without any native
  /// call; otherwise the native Equals decides.
  /// </summary>
  public static bool operator== (RectI lhs, RectI rhs) => ReferenceEquals(lhs, rhs) || !ReferenceEquals(lhs, null) && !ReferenceEquals(rhs, null) && lhs.Equals(rhs);
  public static bool operator!= (RectI lhs, RectI rhs) => !(lhs == rhs);












  /// <summary>
  /// Allocates a default native rectangle owned by this wrapper; its starting edges are whatever
  /// the native constructor sets.
  /// </summary>
  public RectI() : this(pdfcorePINVOKE.new_RectI__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native rectangle from that, owned separately by this wrapper.
  /// </summary>
  public RectI(RectI that) : this(pdfcorePINVOKE.new_RectI__SWIG_1(RectI.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RectI(int left_, int top_, int right_, int bottom_) : this(pdfcorePINVOKE.new_RectI__SWIG_2(left_, top_, right_, bottom_), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the rectangle from a size alone; the edge values come from the native constructor.
  /// </summary>
  public RectI(SizeI size) : this(pdfcorePINVOKE.new_RectI__SWIG_3(SizeI.getCPtr(size)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the rectangle from an origin point plus a size.
  /// </summary>
  public RectI(PointI origin, SizeI size) : this(pdfcorePINVOKE.new_RectI__SWIG_4(PointI.getCPtr(origin), SizeI.getCPtr(size)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds the rectangle from two corner points.
  /// </summary>
  public RectI(PointI leftTop, PointI rightBottom) : this(pdfcorePINVOKE.new_RectI__SWIG_5(PointI.getCPtr(leftTop), PointI.getCPtr(rightBottom)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Accepts any PDRectI, not only a RectI, and gives the result its own native object.
  /// </summary>
  public RectI(PDRectI that) : this(pdfcorePINVOKE.new_RectI__SWIG_6(PDRectI.getCPtr(that)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reorders this rectangle's edges in place by the native page-space rule; MakeSortedForPageSpace
  /// returns the sorted result as a new owned rectangle instead.
  /// </summary>
  public void SortForPageSpace() {
    pdfcorePINVOKE.RectI_SortForPageSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static RectI MakeSortedForPageSpace(RectI rect) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeSortedForPageSpace(RectI.getCPtr(rect)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Device-space counterpart of SortForPageSpace: it changes this rectangle in place, and
  /// MakeSortedForDeviceSpace returns a new owned rectangle.
  /// </summary>
  public void SortForDeviceSpace() {
    pdfcorePINVOKE.RectI_SortForDeviceSpace(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static RectI MakeSortedForDeviceSpace(RectI rect) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeSortedForDeviceSpace(RectI.getCPtr(rect)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These getters are declared new, so they hide the PDRectI members of the same names; a RectI
  /// held in a PDRectI variable calls the base version, not these.
  /// </summary>
  public new int MinX() {
    int ret = pdfcorePINVOKE.RectI_MinX(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new int MaxX() {
    int ret = pdfcorePINVOKE.RectI_MaxX(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new int MinY() {
    int ret = pdfcorePINVOKE.RectI_MinY(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new int MaxY() {
    int ret = pdfcorePINVOKE.RectI_MaxY(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Called directly with null, it passes a zero handle to the native comparison rather than
  /// returning false in managed code as the object overload does.
  /// </summary>
  public bool Equals(RectI that) {
    bool ret = pdfcorePINVOKE.RectI_Equals(swigCPtr, RectI.getCPtr(that));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new int GetWidth() {
    int ret = pdfcorePINVOKE.RectI_GetWidth(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new int GetHeight() {
    int ret = pdfcorePINVOKE.RectI_GetHeight(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an int, so width times height has to fit in 32 bits for the result to hold the real
  /// area.
  /// </summary>
  public new int GetArea() {
    int ret = pdfcorePINVOKE.RectI_GetArea(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new bool IsAreaEmpty() {
    bool ret = pdfcorePINVOKE.RectI_IsAreaEmpty(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each point or size getter allocates a new native result and wraps it with ownership, so every
  /// call returns a separate object that its own wrapper frees.
  /// </summary>
  public new PointI GetOrigin() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetOrigin(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new SizeI GetSize() {
    SizeI ret = new SizeI(pdfcorePINVOKE.RectI_GetSize(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetLeftTop() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetLeftTop(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetLeftCenter() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetLeftCenter(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetLeftBottom() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetLeftBottom(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetCenterTop() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetCenterTop(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetCenter() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetCenter(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetCenterBottom() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetCenterBottom(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetRightTop() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetRightTop(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetRightCenter() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetRightCenter(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public new PointI GetRightBottom() {
    PointI ret = new PointI(pdfcorePINVOKE.RectI_GetRightBottom(swigCPtr), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Moves this rectangle in place; the PointI overload takes the same shift packed into a point.
  /// </summary>
  public void Offset(int dx, int dy) {
    pdfcorePINVOKE.RectI_Offset__SWIG_0(swigCPtr, dx, dy);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Offset(PointI delta) {
    pdfcorePINVOKE.RectI_Offset__SWIG_1(swigCPtr, PointI.getCPtr(delta));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static form of Offset: it returns a new owned rectangle built from rect and the shift, as a
  /// separate wrapper from rect.
  /// </summary>
  public static RectI MakeOffset(RectI rect, int dx, int dy) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeOffset__SWIG_0(RectI.getCPtr(rect), dx, dy), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static RectI MakeOffset(RectI rect, PointI delta) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeOffset__SWIG_1(RectI.getCPtr(rect), PointI.getCPtr(delta)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Changes this rectangle in place by dx horizontally and dy vertically; the single-argument
  /// overload takes one delta.
  /// </summary>
  public void Inflate(int dx, int dy) {
    pdfcorePINVOKE.RectI_Inflate__SWIG_0(swigCPtr, dx, dy);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public void Inflate(int delta) {
    pdfcorePINVOKE.RectI_Inflate__SWIG_1(swigCPtr, delta);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static RectI MakeInflated(RectI rect, int dx, int dy) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeInflated__SWIG_0(RectI.getCPtr(rect), dx, dy), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static RectI MakeInflated(RectI rect, int delta) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeInflated__SWIG_1(RectI.getCPtr(rect), delta), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Grows this rectangle in place to take in point, by the native rule; MakeExtended returns the
  /// result as a new owned rectangle instead.
  /// </summary>
  public void Extend(PointI point) {
    pdfcorePINVOKE.RectI_Extend(swigCPtr, PointI.getCPtr(point));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public static RectI MakeExtended(RectI rect, PointI point) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeExtended(RectI.getCPtr(rect), PointI.getCPtr(point)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point containment; the RectI overload below tests whole-rectangle containment, both by the
  /// native rule.
  /// </summary>
  public bool Contains(PointI point) {
    bool ret = pdfcorePINVOKE.RectI_Contains__SWIG_0(swigCPtr, PointI.getCPtr(point));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Contains(RectI rect) {
    bool ret = pdfcorePINVOKE.RectI_Contains__SWIG_1(swigCPtr, RectI.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool HasIntersection(RectI rect) {
    bool ret = pdfcorePINVOKE.RectI_HasIntersection(swigCPtr, RectI.getCPtr(rect));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Intersection and both union forms return new owned rectangles; MakeUnionIgnoringEmpty differs
  /// from MakeUnion only in how the native side treats empty inputs.
  /// </summary>
  public static RectI MakeIntersection(RectI a, RectI b) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeIntersection(RectI.getCPtr(a), RectI.getCPtr(b)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static RectI MakeUnion(RectI a, RectI b) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeUnion(RectI.getCPtr(a), RectI.getCPtr(b)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static RectI MakeUnionIgnoringEmpty(RectI a, RectI b) {
    RectI ret = new RectI(pdfcorePINVOKE.RectI_MakeUnionIgnoringEmpty(RectI.getCPtr(a), RectI.getCPtr(b)), true);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
