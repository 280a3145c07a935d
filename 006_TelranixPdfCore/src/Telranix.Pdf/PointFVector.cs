/*
 * Wraps a native growable sequence of PointF behind a handle and offers a list-like managed API in
 * which each call forwards to pdfcorePINVOKE and then rethrows any pending native exception.
 * Count, IsEmpty and Capacity read the private size, empty and capacity helpers, and the indexer
 * goes through getitem and setitem. CopyTo and ToArray use getitemcopy, so the array holds owned
 * copies. Enumeration uses the nested PointFVectorEnumerator, which records Count when created and
 * stops once Count differs. The wrapper deletes the native sequence on Dispose or finalization
 * only when it owns it.
 */
namespace Telranix.Pdf {
  using System;
  using System.Runtime.InteropServices;
  using System.Collections;
  using System.Collections.Generic;
  public class PointFVector : IDisposable, IEnumerable, IEnumerable<PointF> {
    private HandleRef swigCPtr;
    /// <summary>
    /// True while this wrapper must delete the native sequence. swigRelease or the first Dispose
    /// clears it.
    /// </summary>
    protected bool swigCMemOwn;

    internal PointFVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(PointFVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Gives ownership of the native sequence away. It marks the sequence unowned, disposes the
    /// wrapper so the handle is zeroed without deleting, and returns the old handle. It throws when
    /// the memory is not owned and returns a zero handle for null.
    /// </summary>
    internal static HandleRef swigRelease(PointFVector obj) {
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
    /// Finalizer path. It runs only if Dispose() was never called, because Dispose() suppresses
    /// finalization.
    /// </summary>
    ~PointFVector() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Under the lock, a non-zero handle is deleted only when owned and is then zeroed, so repeated
    /// calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            pdfcorePINVOKE.delete_PointFVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    #nullable disable
    /// <summary>
    /// Starts from an empty native vector and Adds each element in order. Because foreach casts
    /// every item to PointF, an element of another type throws InvalidCastException. A null
    /// collection throws ArgumentNullException before anything is added.
    /// </summary>
    public PointFVector(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PointF element in c) {
        this.Add(element);
      }
    }

    public PointFVector(System.Collections.Generic.IEnumerable<PointF> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (PointF element in c) {
        this.Add(element);
      }
    }

    public bool IsFixedSize {
      get {
        return false;
      }
    }

    public bool IsReadOnly {
      get {
        return false;
      }
    }

    /// <summary>
    /// The getter returns a wrapper that does not own its native object (see getitem), unlike the
    /// owned copies that CopyTo makes.
    /// </summary>
    public PointF this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // The negative check must come first, because (uint)-1 is 4294967295 and would pass the
        // size test. A value below the current Count also throws; for example, Count 5 and value 3
        // is rejected.
        if (value < 0 || (uint)value < size())
          throw new ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    public bool IsEmpty {
      get {
        return empty();
      }
    }

    public int Count {
      get {
        return (int)size();
      }
    }

    public bool IsSynchronized {
      get {
        return false;
      }
    }

    public void CopyTo(PointF[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(PointF[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Validates every argument before copying anything. With Count 5, index 3 and count 3,
    /// index+count is 6 &gt; 5, so it throws; a count of 0 copies nothing. Each slot gets an owned
    /// copy from getitemcopy rather than the indexer's non-owning wrapper.
    /// </summary>
    public void CopyTo(int index, PointF[] array, int arrayIndex, int count)
    {
      if (array == null)
        throw new ArgumentNullException("array");
      if (index < 0)
        throw new ArgumentOutOfRangeException("index", "Value is less than zero");
      if (arrayIndex < 0)
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      if (count < 0)
        throw new ArgumentOutOfRangeException("count", "Value is less than zero");
      if (array.Rank > 1)
        throw new ArgumentException("Multi dimensional array.", "array");
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// An empty vector gives a zero-length array.
    /// </summary>
    public PointF[] ToArray() {
      PointF[] array = new PointF[this.Count];
      this.CopyTo(array);
      return array;
    }

    /// <summary>
    /// Both interface GetEnumerator methods and the public one return a new PointFVectorEnumerator.
    /// A foreach over a PointFVector variable binds to the public, concretely typed one.
    /// </summary>
    IEnumerator<PointF> System.Collections.Generic.IEnumerable<PointF>.GetEnumerator() {
      return new PointFVectorEnumerator(this);
    }
    #nullable restore

    IEnumerator IEnumerable.GetEnumerator() {
      return new PointFVectorEnumerator(this);
    }

    public PointFVectorEnumerator GetEnumerator() {
      return new PointFVectorEnumerator(this);
    }

    /// <summary>
    /// Each native call from here on is followed by a pending-exception check that rethrows a
    /// native error as a managed exception.
    /// </summary>
    public PointFVector() : this(pdfcorePINVOKE.new_PointFVector__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Builds a new owned vector from other through new_PointFVector__SWIG_1. other keeps its own
    /// ownership.
    /// </summary>
    public PointFVector(PointFVector other) : this(pdfcorePINVOKE.new_PointFVector__SWIG_1(PointFVector.getCPtr(other)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      pdfcorePINVOKE.PointFVector_Clear(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Add(PointF x) {
      pdfcorePINVOKE.PointFVector_Add(swigCPtr, PointF.getCPtr(x));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      uint ret = pdfcorePINVOKE.PointFVector_size(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private bool empty() {
      bool ret = pdfcorePINVOKE.PointFVector_empty(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = pdfcorePINVOKE.PointFVector_capacity(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void reserve(uint n) {
      pdfcorePINVOKE.PointFVector_reserve(swigCPtr, n);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes capacity straight to native code as int, with no managed range check like the one in
    /// the Capacity setter.
    /// </summary>
    public PointFVector(int capacity) : this(pdfcorePINVOKE.new_PointFVector__SWIG_2(capacity), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Owned result: the returned PointF deletes its native object on Dispose, independent of the
    /// vector.
    /// </summary>
    private PointF getitemcopy(int index) {
      PointF ret = new PointF(pdfcorePINVOKE.PointFVector_getitemcopy(swigCPtr, index), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Non-owning result: disposing it never deletes the native object.
    /// </summary>
    private PointF getitem(int index) {
      PointF ret = new PointF(pdfcorePINVOKE.PointFVector_getitem(swigCPtr, index), false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, PointF val) {
      pdfcorePINVOKE.PointFVector_setitem(swigCPtr, index, PointF.getCPtr(val));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void AddRange(PointFVector values) {
      pdfcorePINVOKE.PointFVector_AddRange(swigCPtr, PointFVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public PointFVector GetRange(int index, int count) {
      IntPtr cPtr = pdfcorePINVOKE.PointFVector_GetRange(swigCPtr, index, count);
      // A zero pointer from native code gives null. Otherwise the range comes back as a new owned
      // vector.
      PointFVector ret = (cPtr == IntPtr.Zero) ? null : new PointFVector(cPtr, true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, PointF x) {
      pdfcorePINVOKE.PointFVector_Insert(swigCPtr, index, PointF.getCPtr(x));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, PointFVector values) {
      pdfcorePINVOKE.PointFVector_InsertRange(swigCPtr, index, PointFVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      pdfcorePINVOKE.PointFVector_RemoveAt(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      pdfcorePINVOKE.PointFVector_RemoveRange(swigCPtr, index, count);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public static PointFVector Repeat(PointF value, int count) {
      IntPtr cPtr = pdfcorePINVOKE.PointFVector_Repeat(PointF.getCPtr(value), count);
      // Follows the same rule as GetRange: null on a zero pointer, otherwise an owned vector.
      PointFVector ret = (cPtr == IntPtr.Zero) ? null : new PointFVector(cPtr, true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      pdfcorePINVOKE.PointFVector_Reverse__SWIG_0(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      pdfcorePINVOKE.PointFVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

    public void SetRange(int index, PointFVector values) {
      pdfcorePINVOKE.PointFVector_SetRange(swigCPtr, index, PointFVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }

  #nullable disable
    /// <summary>
    /// Walks the vector by index through the indexer and keeps the Count seen at creation in
    /// currentSize. MoveNext refuses to advance once Count differs from it. Only a change in Count
    /// is noticed, so replacing an element through the indexer is not.
    /// </summary>
    public sealed class PointFVectorEnumerator : IEnumerator, IEnumerator<PointF> {
      private PointFVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public PointFVectorEnumerator(PointFVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public PointF Current {
        // The checks run in order: not started (-1), past the recorded end, then a null
        // currentObject, which is what a failed MoveNext leaves behind.
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (PointF)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Example: a vector of 2 with currentSize 2 moves to index 0 and then 1, and the third
        // call sees 2 < 2 as false and returns false. If an Add has made Count 3, size !=
        // currentSize and the call returns false at once.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          currentObject = collectionRef[currentIndex];
        } else {
          // A failed move leaves currentIndex where it was and clears currentObject, so Current
          // then throws.
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// The fields are reset before the Count check, so even when this throws, the enumerator is
      /// back before the first element.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Only clears the position; the vector itself is not disposed.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

  #nullable restore
  }
}
