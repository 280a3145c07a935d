/*
 * Exposes a native vector of actions as a managed collection that can be enumerated, indexed and
 * copied, using the same handle and ownership scheme as Action: swigCPtr holds the native pointer
 * and swigCMemOwn decides whether Dispose calls delete_ActionVector. Most members forward to
 * pdfcorePINVOKE and rethrow any pending native exception. The private size, capacity, getitem and
 * getitemcopy helpers back the public Count, Capacity, indexer, CopyTo and enumerator. The indexer
 * and the enumerator hand out non-owning Action wrappers, while CopyTo and ToArray hand out owning
 * ones.
 */
namespace Telranix.Pdf {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  
  public class ActionVector : global::System.IDisposable, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IEnumerable<Action>
 {
    /// <summary>
    /// Same role as in Action: the native vector pointer, replaced by a zero handle after Dispose
    /// or swigRelease.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// When false, Dispose leaves the native vector alone; the vectors returned by GetRange and
    /// Repeat are created owning.
    /// </summary>
    protected bool swigCMemOwn;
    
    internal ActionVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }
    
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(ActionVector obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    /// <summary>
    /// Transfers the native vector to the caller as Action.swigRelease does. An unowned wrapper
    /// throws; an owned one is marked unowned and disposed, which only zeroes its handle, and its
    /// former handle is returned.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef swigRelease(ActionVector obj) {
      if (obj != null) {
        if (!obj.swigCMemOwn)
          throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
        global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
        obj.swigCMemOwn = false;
        obj.Dispose();
        return ptr;
      } else {
        return new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
    
    ~ActionVector() {
      Dispose(false);
    }
public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Locked and guarded by the zero-handle check, so a second call, or the finalizer after an
    /// explicit Dispose, does nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            pdfcorePINVOKE.delete_ActionVector(swigCPtr);
          }
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
      }
    }
    
    /// <summary>
    /// Starts from an empty native vector through this() and appends each element in order. The
    /// foreach casts each element of the non-generic sequence to Action, so a non-Action element
    /// throws InvalidCastException after the earlier elements were already added.
    /// </summary>
    public ActionVector(System.Collections.IEnumerable c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (Action element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Same as above for a typed sequence, and each Add hands the element's handle to the native
    /// vector.
    /// </summary>
    public ActionVector(global::System.Collections.Generic.IEnumerable<Action> c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (Action element in c) {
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
    /// Reads return a wrapper from getitem that does not own its pointer, so disposing it never
    /// deletes the element; writes go through setitem by handle.
    /// </summary>
    public Action this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// Reports the native capacity cast to int, and setting it rejects any value below the current
    /// Count.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        // The negative check must run first: -1 cast to uint is 4294967295, which would pass the
        // size test. With Count 5, setting 3 throws and setting 10 calls reserve(10).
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

    /// <summary>
    /// Read from the native size on every access, so it reflects changes made through any member.
    /// </summary>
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

    public void CopyTo(Action[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(Action[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// Copies count elements starting at index into array starting at arrayIndex. Each element
    /// comes from getitemcopy and owns its pointer, so disposing an array element deletes its own
    /// native object.
    /// </summary>
    public void CopyTo(int index, Action[] array, int arrayIndex, int count)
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
      // Checks the whole range up front: with Count 4, index 2 and count 3 give 5 > 4, so it
      // throws before anything is copied, and arrayIndex+count must likewise fit within
      // array.Length.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    /// <summary>
    /// Sized from Count and filled through the two-argument CopyTo path, which copies every element
    /// from position 0.
    /// </summary>
    public Action[] ToArray() {
      Action[] array = new Action[this.Count];
      this.CopyTo(array);
      return array;
    }

    /// <summary>
    /// Both interface enumerators and the public GetEnumerator return an ActionVectorEnumerator. A
    /// foreach on an ActionVector variable binds to the public overload, which returns the concrete
    /// type.
    /// </summary>
    IEnumerator<Action> global::System.Collections.Generic.IEnumerable<Action>.GetEnumerator() {
      return new ActionVectorEnumerator(this);
    }

    IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new ActionVectorEnumerator(this);
    }

    public ActionVectorEnumerator GetEnumerator() {
      return new ActionVectorEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ActionVectorEnumerator : global::System.Collections.IEnumerator
    , global::System.Collections.Generic.IEnumerator<Action>
    {
      /// <summary>
      /// State: the vector, the position (-1 before the first MoveNext), the last element read, and
      /// the Count taken at creation, which MoveNext compares against to notice size changes.
      /// </summary>
      private ActionVector collectionRef;
      private int currentIndex;
      private object currentObject;
      private int currentSize;

      public ActionVectorEnumerator(ActionVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public Action Current {
        get {
          // Checks run in order: not started, past the end, then no current element. The last
          // check also fires after a MoveNext that returned false, because a failed MoveNext
          // clears currentObject.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (Action)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object global::System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      /// <summary>
      /// Advances only while the next index is below the live Count and Count still equals the
      /// snapshot. Example: with 3 elements and a snapshot of 3, after two steps an Add makes the
      /// size 4, so the third call returns false.
      /// </summary>
      public bool MoveNext() {
        int size = collectionRef.Count;
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          // Fetched through the indexer, so the Action handed out is a non-owning view into the
          // vector.
          currentObject = collectionRef[currentIndex];
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      /// <summary>
      /// Rewinds to before the first element, then throws if the size has changed since the
      /// enumerator was created; the position is reset before that check.
      /// </summary>
      public void Reset() {
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Disposing only rewinds the enumerator's own state and leaves the vector untouched.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

    /// <summary>
    /// Creates an empty native vector owned by this wrapper, and both sequence constructors start
    /// from it.
    /// </summary>
    public ActionVector() : this(pdfcorePINVOKE.new_ActionVector__SWIG_0(), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// Copies other natively into a new owned vector, and a null other is sent as a zero handle.
/// </summary>
public ActionVector(ActionVector other) : this(pdfcorePINVOKE.new_ActionVector__SWIG_1(ActionVector.getCPtr(other)), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    public void Clear() {
      pdfcorePINVOKE.ActionVector_Clear(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// Appends by handle, and the Action passed in keeps its own wrapper and ownership flag.
    /// </summary>
    public void Add(Action x) {
      pdfcorePINVOKE.ActionVector_Add(swigCPtr, Action.getCPtr(x));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    private uint size() {
      uint ret = pdfcorePINVOKE.ActionVector_size(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    private bool empty() {
      bool ret = pdfcorePINVOKE.ActionVector_empty(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    private uint capacity() {
      uint ret = pdfcorePINVOKE.ActionVector_capacity(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    private void reserve(uint n) {
      pdfcorePINVOKE.ActionVector_reserve(swigCPtr, n);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
/// <summary>
/// Creates an owned native vector from capacity. Unlike the Capacity setter, this constructor does
/// not check for a negative value.
/// </summary>
public ActionVector(int capacity) : this(pdfcorePINVOKE.new_ActionVector__SWIG_2(capacity), true) {
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// Wraps the returned pointer with ownership, so each call yields an Action the caller must
    /// dispose. Within this class, only CopyTo uses it.
    /// </summary>
    private Action getitemcopy(int index) {
      Action ret = new Action(pdfcorePINVOKE.ActionVector_getitemcopy(swigCPtr, index), true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Wraps the returned pointer without ownership, and both the indexer and, through it, the
    /// enumerator use it.
    /// </summary>
    private Action getitem(int index) {
      Action ret = new Action(pdfcorePINVOKE.ActionVector_getitem(swigCPtr, index), false);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Sends val's handle to the native setter, and val's wrapper keeps its own ownership state.
    /// </summary>
    private void setitem(int index, Action val) {
      pdfcorePINVOKE.ActionVector_setitem(swigCPtr, index, Action.getCPtr(val));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    public void AddRange(ActionVector values) {
      pdfcorePINVOKE.ActionVector_AddRange(swigCPtr, ActionVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// Returns a new owning vector for the requested slice, or null for a zero pointer. Neither
    /// index nor count is checked on this side.
    /// </summary>
    public ActionVector GetRange(int index, int count) {
      IntPtr cPtr = pdfcorePINVOKE.ActionVector_GetRange(swigCPtr, index, count);
      ActionVector ret = (cPtr == IntPtr.Zero) ? null : new ActionVector(cPtr, true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public void Insert(int index, Action x) {
      pdfcorePINVOKE.ActionVector_Insert(swigCPtr, index, Action.getCPtr(x));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    public void InsertRange(int index, ActionVector values) {
      pdfcorePINVOKE.ActionVector_InsertRange(swigCPtr, index, ActionVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    public void RemoveAt(int index) {
      pdfcorePINVOKE.ActionVector_RemoveAt(swigCPtr, index);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    public void RemoveRange(int index, int count) {
      pdfcorePINVOKE.ActionVector_RemoveRange(swigCPtr, index, count);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// Builds a new owning vector from value and count through the native call, and a null value is
    /// sent as a zero handle.
    /// </summary>
    public static ActionVector Repeat(Action value, int count) {
      IntPtr cPtr = pdfcorePINVOKE.ActionVector_Repeat(Action.getCPtr(value), count);
      ActionVector ret = (cPtr == IntPtr.Zero) ? null : new ActionVector(cPtr, true);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public void Reverse() {
      pdfcorePINVOKE.ActionVector_Reverse__SWIG_0(swigCPtr);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// The two Reverse overloads differ only in whether index and count are passed, and neither
    /// checks them here.
    /// </summary>
    public void Reverse(int index, int count) {
      pdfcorePINVOKE.ActionVector_Reverse__SWIG_1(swigCPtr, index, count);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// Passes index and the handle of values to the native SetRange, with no bounds check on this
    /// side.
    /// </summary>
    public void SetRange(int index, ActionVector values) {
      pdfcorePINVOKE.ActionVector_SetRange(swigCPtr, index, ActionVector.getCPtr(values));
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    }
    
  }

}
