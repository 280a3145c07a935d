namespace Telranix.Pdf
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Interface class to read read streams of chars.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ReadStream : IDisposable
    {
        /// <summary>
        /// HandleRef ties the wrapper to the pointer, so the wrapper stays reachable, and is not
        /// finalized, while a native call is using the pointer.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// True when this wrapper must delete the native object on Dispose. False for pointers it
        /// only borrows or has released.
        /// </summary>
        protected bool swigCMemOwn;

        internal ReadStream(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(ReadStream obj)
        {
            // A null wrapper maps to a zero handle, so native code receives a null pointer rather
            // than a .NET exception being thrown here.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        internal static HandleRef swigRelease(ReadStream obj)
        {
            if (obj != null) {
                // Ownership can only be given away once. A wrapper that never owned its native
                // object, or already released it, throws here.
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                // The handle is copied first because Dispose replaces swigCPtr with a zero handle.
                HandleRef ptr = obj.swigCPtr;
                // The flag is cleared before Dispose so Dispose only zeroes the handle and does
                // not delete the native object being handed over. Reversing these two lines would
                // free memory the caller is about to take over.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

        /// <summary>
        /// Runs only if Dispose was never called. It frees the native object when the wrapper is
        /// collected.
        /// </summary>
        ~ReadStream()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is skipped.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Locking on the instance keeps an explicit Dispose and the finalizer from deleting
            // the native object twice. The zero-handle check makes every Dispose after the first a
            // no-op.
            lock(this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The flag drops before the native delete, so even a re-entrant pass finds
                        // nothing left to free.
                        swigCMemOwn = false;
                        pdfcorePINVOKE.delete_ReadStream(swigCPtr);
                    }
                    // The handle is zeroed whether or not this wrapper owned the object. Later
                    // calls then pass a null pointer instead of a dangling one.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// Read stream into data buffer.
        /// </summary>
        public unsafe uint ReadInto(System.Span<byte> buffer) {
      // The span is pinned only for the duration of this block, so the native side must not keep
      // the pointer after the call returns. For an empty span GetPinnableReference yields a null
      // reference, so a null pointer with length 0 is passed.
      fixed (byte *bufferPin = &buffer.GetPinnableReference()) {
        uint ret = pdfcorePINVOKE.ReadStream_ReadInto(swigCPtr, new pdfcore.MarshalBuffer((IntPtr)bufferPin, (uint)buffer.Length));
        // Native failures are recorded during the call and rethrown here. The value returned by
        // the call is then discarded.
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
    }

        /// <summary>
        /// Read one char.
        /// </summary>
        public int ReadChar() {
      int ret = pdfcorePINVOKE.ReadStream_ReadChar(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Read all bytes.
        /// </summary>
        public byte[] ReadAllBytes() {
      IntPtr cPtr = pdfcorePINVOKE.ReadStream_ReadAllBytes(swigCPtr);
      // The pending error is checked before the native vector is converted, so no array is built
      // from a failed call.
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
    }

        /// <summary>
        /// This method signals the closure of a stream.
        /// This method allows to prematurely end the stream and free this resource.
        /// </summary>
        public void Close() {
      // Close does not touch swigCPtr or swigCMemOwn, so Dispose still deletes the native object
      // afterwards.
      pdfcorePINVOKE.ReadStream_Close(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Create an empty stream.
        /// </summary>
        public ReadStream() : this(pdfcorePINVOKE.new_ReadStream__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Copy pointer.
        /// </summary>
        public ReadStream(ReadStream rhs) : this(pdfcorePINVOKE.new_ReadStream__SWIG_1(ReadStream.getCPtr(rhs)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    }

    /// <summary>
    /// Rectangles with floating point coordinates to use for placing the elements of structured PDF document
    ///             and for manipulations with these elements.
    /// </summary>
    public class RectF : PDRectF, IEquatable<RectF> {
        /// <summary>
        /// Points at the derived native object and is kept separate from the base class handle.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// The base wrapper gets the upcast pointer while this class keeps the original one. Both
        /// share the single swigCMemOwn flag declared in the base, so one ownership decision covers
        /// both handles.
        /// </summary>
        internal RectF(IntPtr cPtr, bool cMemoryOwn) : base(pdfcorePINVOKE.RectF_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        internal static HandleRef getCPtr(RectF obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        internal static HandleRef swigRelease(RectF obj) {
            if (obj != null) {
                if (!obj.swigCMemOwn)
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                HandleRef ptr = obj.swigCPtr;
                // Clearing the shared flag also stops base.Dispose from deleting through the
                // upcast pointer.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            } else {
                return new HandleRef(null, IntPtr.Zero);
            }
        }

    /// <summary>
    /// The derived native object is deleted through this class's own pointer before base.Dispose
    /// runs. Because swigCMemOwn is already false by then, the base only zeroes its upcast handle
    /// and never deletes the same object a second time.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            pdfcorePINVOKE.delete_RectF(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // This runs even when this wrapper's handle was already zero, so the base handle is always
        // reset as well.
        base.Dispose(disposing);
      }
    }

        /// <summary>
        /// Tuple order is (left, top, right, bottom), the same order Deconstruct uses, so a round
        /// trip keeps every value. For example, (0f, 10f, 20f, 0f) gives left 0, top 10, right 20,
        /// bottom 0. Each conversion allocates a new native rectangle owned by the result.
        /// </summary>
        public static implicit operator RectF((float, float, float, float) t) {
            return new RectF(t.Item1, t.Item2, t.Item3, t.Item4);
        }

        /// <summary>
        /// The order matches the four-float constructor and the tuple conversion.
        /// </summary>
        public void Deconstruct(out float left, out float top, out float right, out float bottom) {
            left   = this.left;
            top    = this.top;
            right  = this.right;
            bottom = this.bottom;
        }

        public override string ToString() {
            return $"RectF({left}, {top}, {right}, {bottom})";
        }

        /// <summary>
        /// Coordinates are compared exactly. A rectangle holding NaN is therefore not Equals to
        /// itself, although == still returns true for the same instance through ReferenceEquals.
        /// Use Equals(RectF, float) when a tolerance is needed.
        /// </summary>
        public bool Equals(RectF other) => other is not null && left == other.left && top == other.top && right == other.right && bottom == other.bottom;
        public override bool Equals(object obj) => obj is RectF a && Equals(a);
        /// <summary>
        /// The hash is built from the same four values Equals compares, so rectangles that are
        /// Equals hash alike.
        /// </summary>
        public override int GetHashCode() => (left, top, right, bottom).GetHashCode();

        /// <summary>
        /// Two nulls compare equal. One null and one non-null compare unequal without calling
        /// Equals.
        /// </summary>
        public static bool operator ==(RectF lhs, RectF rhs) => ReferenceEquals(lhs, rhs) || lhs is not null && rhs is not null && lhs.Equals(rhs);
        public static bool operator !=(RectF lhs, RectF rhs) => !(lhs == rhs);

        /// <summary>
        /// Create empty rectangle.
        /// </summary>
        public RectF() : this(pdfcorePINVOKE.new_RectF__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="that">
        /// rectangle to copy
        /// </param>
        public RectF(RectF that) : this(pdfcorePINVOKE.new_RectF__SWIG_1(RectF.getCPtr(that)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Constructor with initialization.
        /// </summary>
        /// <param name="left_">
        /// left margin
        /// </param>
        /// <param name="top_">
        /// top margin
        /// </param>
        /// <param name="right_">
        /// right margin
        /// </param>
        /// <param name="bottom_">
        /// bottom margin
        /// </param>
        public RectF(float left_, float top_, float right_, float bottom_) : this(pdfcorePINVOKE.new_RectF__SWIG_2(left_, top_, right_, bottom_), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Constructor from base class.
        /// </summary>
        public RectF(PDRectF rect) : this(pdfcorePINVOKE.new_RectF__SWIG_3(PDRectF.getCPtr(rect)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Constructor from size.
        /// </summary>
        public RectF(SizeF size) : this(pdfcorePINVOKE.new_RectF__SWIG_4(SizeF.getCPtr(size)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        public RectF(PointF origin, SizeF size) : this(pdfcorePINVOKE.new_RectF__SWIG_5(PointF.getCPtr(origin), SizeF.getCPtr(size)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// The arguments are two corners, unlike the (PointF, SizeF) overload above, which takes an
        /// origin and a size.
        /// </summary>
        public RectF(PointF leftTop, PointF rightBottom) : this(pdfcorePINVOKE.new_RectF__SWIG_6(PointF.getCPtr(leftTop), PointF.getCPtr(rightBottom)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Constructor from RectI.
        /// </summary>
        public RectF(RectI recti) : this(pdfcorePINVOKE.new_RectF__SWIG_7(RectI.getCPtr(recti)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Round rectangle
        /// </summary>
        public RectI Round() {
      // Round, Floor and Ceil each return a new RectI that owns its native object and must be
      // disposed separately.
      RectI ret = new RectI(pdfcorePINVOKE.RectF_Round(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Round rectangle down
        /// </summary>
        public RectI Floor() {
      RectI ret = new RectI(pdfcorePINVOKE.RectF_Floor(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Round rectangle up
        /// </summary>
        public RectI Ceil() {
      RectI ret = new RectI(pdfcorePINVOKE.RectF_Ceil(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Sort rectangle coordinates in PDF page coordinate system.
        /// Ensure that coordinates comply with top &gt; bottom and left &lt; right.
        /// </summary>
        public void SortForPageSpace() {
      pdfcorePINVOKE.RectF_SortForPageSpace(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static counterpart of SortForPageSpace. The result is a new wrapper that owns its own native
    /// rectangle.
    /// </summary>
    public static RectF MakeSortedForPageSpace(RectF rect) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeSortedForPageSpace(RectF.getCPtr(rect)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Sort rectangle coordinates in Windows coordinate system.
        /// Ensure that coordinates comply with top &lt; bottom and left &lt; right.
        /// </summary>
        public void SortForDeviceSpace() {
      pdfcorePINVOKE.RectF_SortForDeviceSpace(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static counterpart of SortForDeviceSpace. The result is a new wrapper that owns its own
    /// native rectangle.
    /// </summary>
    public static RectF MakeSortedForDeviceSpace(RectF rect) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeSortedForDeviceSpace(RectF.getCPtr(rect)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// X coordinate of left edge
        /// </summary>
        public float MinX() {
      float ret = pdfcorePINVOKE.RectF_MinX(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// X coordinate of right edge
        /// </summary>
        public float MaxX() {
      float ret = pdfcorePINVOKE.RectF_MaxX(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Y coordinate of bottom edge
        /// </summary>
        public float MinY() {
      float ret = pdfcorePINVOKE.RectF_MinY(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Y coordinate of top edge
        /// </summary>
        public float MaxY() {
      float ret = pdfcorePINVOKE.RectF_MaxY(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Equals with accuracy
        /// </summary>
        public bool Equals(RectF that, float eps) {
      // eps is passed through unchanged as the tolerance for the native comparison. The operators
      // and Equals(RectF) above stay exact.
      bool ret = pdfcorePINVOKE.RectF_Equals(swigCPtr, RectF.getCPtr(that), eps);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get rectangle width
        /// </summary>
        /// <return>
        /// Return signed rectangle width
        /// </return>
        public float GetWidth() {
      float ret = pdfcorePINVOKE.RectF_GetWidth(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get rectangle height
        /// </summary>
        /// <return>
        /// Return signed rectangle height
        /// </return>
        public float GetHeight() {
      float ret = pdfcorePINVOKE.RectF_GetHeight(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get rectangle area
        /// </summary>
        /// <return>
        /// Return unsigned rectangle area
        /// </return>
        public float GetArea() {
      float ret = pdfcorePINVOKE.RectF_GetArea(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Is rectangle area empty
        /// </summary>
        public bool IsAreaEmpty() {
      bool ret = pdfcorePINVOKE.RectF_IsAreaEmpty(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get rectangle origin.
        /// </summary>
        public PointF GetOrigin() {
      // Each corner or center getter returns a new PointF that owns its native point. It is
      // separate from this rectangle, so changing it does not move the rectangle.
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetOrigin(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get rectangle size
        /// </summary>
        public SizeF GetSize() {
      SizeF ret = new SizeF(pdfcorePINVOKE.RectF_GetSize(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get left top corner
        /// </summary>
        public PointF GetLeftTop() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetLeftTop(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get left center
        /// </summary>
        public PointF GetLeftCenter() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetLeftCenter(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get left bottom
        /// </summary>
        public PointF GetLeftBottom() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetLeftBottom(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get center top
        /// </summary>
        public PointF GetCenterTop() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetCenterTop(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get center center
        /// </summary>
        public PointF GetCenter() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetCenter(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get center bottom
        /// </summary>
        public PointF GetCenterBottom() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetCenterBottom(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get right top
        /// </summary>
        public PointF GetRightTop() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetRightTop(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get right center
        /// </summary>
        public PointF GetRightCenter() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetRightCenter(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Get right bottom
        /// </summary>
        public PointF GetRightBottom() {
      PointF ret = new PointF(pdfcorePINVOKE.RectF_GetRightBottom(swigCPtr), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Offset rectangle
        /// </summary>
        /// <param name="dx">
        /// x-axis relative shift
        /// </param>
        /// <param name="dy">
        /// y-axis relative shift
        /// </param>
        public void Offset(float dx, float dy) {
      // Offset, MoveTo, Inflate and Extend change this rectangle in place. The Make* statics
      // return a new owned RectF instead.
      pdfcorePINVOKE.RectF_Offset__SWIG_0(swigCPtr, dx, dy);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Offset rectangle
        /// </summary>
        /// <param name="delta">
        /// vector to offset
        /// </param>
        public void Offset(PointF delta) {
      pdfcorePINVOKE.RectF_Offset__SWIG_1(swigCPtr, PointF.getCPtr(delta));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Create offset copy of rectangle
        /// </summary>
        /// <param name="rect">
        ///  rectangle to offset
        /// </param>
        /// <param name="dx">
        /// x-axis relative shift
        /// </param>
        /// <param name="dy">
        /// y-axis relative shift
        /// </param>
        public static RectF MakeOffset(RectF rect, float dx, float dy) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeOffset__SWIG_0(RectF.getCPtr(rect), dx, dy), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Create offset copy of rectangle
        /// </summary>
        /// <param name="rect">
        /// rectangle to offset
        /// </param>
        /// <param name="delta">
        /// vector to offset
        /// </param>
        public static RectF MakeOffset(RectF rect, PointF delta) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeOffset__SWIG_1(RectF.getCPtr(rect), PointF.getCPtr(delta)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Move rectangle
        /// </summary>
        /// <param name="x">
        /// x-axis coordinate
        /// </param>
        /// <param name="y">
        /// y-axis coordinate
        /// </param>
        public void MoveTo(float x, float y) {
      pdfcorePINVOKE.RectF_MoveTo__SWIG_0(swigCPtr, x, y);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Move rectangle
        /// </summary>
        /// <param name="point">
        /// new rectangle origin
        /// </param>
        public void MoveTo(PointF point) {
      pdfcorePINVOKE.RectF_MoveTo__SWIG_1(swigCPtr, PointF.getCPtr(point));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Create copy of moved rectangle
        /// </summary>
        /// <param name="rect">
        /// source rectangle
        /// </param>
        /// <param name="x">
        /// x-axis coordinate
        /// </param>
        /// <param name="y">
        /// y-axis coordinate
        /// </param>
        public static RectF MakeMoved(RectF rect, float x, float y) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeMoved__SWIG_0(RectF.getCPtr(rect), x, y), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Create copy of moved rectangle
        /// </summary>
        /// <param name="rect">
        /// source rectangle
        /// </param>
        /// <param name="point">
        /// new coordinates of bottom left corner
        /// </param>
        public static RectF MakeMoved(RectF rect, PointF point) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeMoved__SWIG_1(RectF.getCPtr(rect), PointF.getCPtr(point)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Inflate rectangle
        /// </summary>
        /// <param name="dx">
        /// delta in x-axis direction
        /// </param>
        /// <param name="dy">
        /// delta in y-axis direction
        /// </param>
        public void Inflate(float dx, float dy) {
      pdfcorePINVOKE.RectF_Inflate__SWIG_0(swigCPtr, dx, dy);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Inflate rectangle
        /// </summary>
        /// <param name="delta">
        /// vector to inflate
        /// </param>
        public void Inflate(float delta) {
      pdfcorePINVOKE.RectF_Inflate__SWIG_1(swigCPtr, delta);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

        /// <summary>
        /// Make inflated copy of rectangle
        /// </summary>
        /// <param name="rect">
        /// rectangle to inflate
        /// </param>
        /// <param name="dx">
        /// delta in x-axis direction
        /// </param>
        /// <param name="dy">
        /// delta in y-axis direction
        /// </param>
        /// <return>
        /// Inflated copy of rectangle
        /// </return>
        public static RectF MakeInflated(RectF rect, float dx, float dy) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeInflated__SWIG_0(RectF.getCPtr(rect), dx, dy), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Make inflated copy of rectangle
        /// </summary>
        /// <param name="rect">
        /// rectangle to inflate
        /// </param>
        /// <param name="delta">
        /// vector to inflate
        /// </param>
        public static RectF MakeInflated(RectF rect, float delta) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeInflated__SWIG_1(RectF.getCPtr(rect), delta), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Extend rectangle so as to place point into rectangle
        /// </summary>
        public void Extend(PointF point) {
      pdfcorePINVOKE.RectF_Extend(swigCPtr, PointF.getCPtr(point));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public static RectF MakeExtended(RectF rect, PointF point) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeExtended(RectF.getCPtr(rect), PointF.getCPtr(point)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Does rectangle include point
        /// </summary>
        public bool Contains(PointF point) {
      bool ret = pdfcorePINVOKE.RectF_Contains__SWIG_0(swigCPtr, PointF.getCPtr(point));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Does rectangle include other rectangle
        /// </summary>
        /// <param name="rect">
        /// rectangle in which to check
        /// </param>
        public bool Contains(RectF rect) {
      bool ret = pdfcorePINVOKE.RectF_Contains__SWIG_1(swigCPtr, RectF.getCPtr(rect));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Does rectangle edge crosses this rectangle
        /// </summary>
        /// <param name="a">
        /// tail of edge
        /// </param>
        /// <param name="b">
        /// head of edge
        /// </param>
        public bool HasIntersectionWithEdge(PointF a, PointF b) {
      bool ret = pdfcorePINVOKE.RectF_HasIntersectionWithEdge(swigCPtr, PointF.getCPtr(a), PointF.getCPtr(b));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Does rectangle cross other rectangle
        /// </summary>
        /// <param name="rect">
        /// rectangle in which to check
        /// </param>
        /// <return>
        /// true if rectangles cross and they areas have common part
        /// </return>
        public bool HasIntersection(RectF rect) {
      bool ret = pdfcorePINVOKE.RectF_HasIntersection(swigCPtr, RectF.getCPtr(rect));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Create intersection with other rectangle
        /// </summary>
        /// <param name="a">
        /// first rectangle
        /// </param>
        /// <param name="b">
        /// second rectangle
        /// </param>
        /// <return>
        /// intersection of rectangles or empty rectangle
        /// </return>
        public static RectF MakeIntersection(RectF a, RectF b) {
      // A null argument is sent to native code as a null pointer, and what happens then is decided
      // there.
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeIntersection(RectF.getCPtr(a), RectF.getCPtr(b)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Create union with other rectangle
        /// </summary>
        /// <param name="a">
        /// first rectangle
        /// </param>
        /// <param name="b">
        /// second rectangle
        /// </param>
        /// <return>
        /// union of rectangles
        /// </return>
        public static RectF MakeUnion(RectF a, RectF b) {
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeUnion(RectF.getCPtr(a), RectF.getCPtr(b)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

        /// <summary>
        /// Create union with other rectangle, skip empty rectangles
        /// </summary>
        /// <param name="a">
        /// first rectangle
        /// </param>
        /// <param name="b">
        /// second rectangle
        /// </param>
        /// <return>
        /// non-empty rectangle if only one of them is not empty,
        /// union if both not empty or input rectangle if both are empty
        /// </return>
        public static RectF MakeUnionIgnoringEmpty(RectF a, RectF b) {
      // Per the summary, an empty input is skipped instead of being merged into the union.
      RectF ret = new RectF(pdfcorePINVOKE.RectF_MakeUnionIgnoringEmpty(RectF.getCPtr(a), RectF.getCPtr(b)), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    }
}
