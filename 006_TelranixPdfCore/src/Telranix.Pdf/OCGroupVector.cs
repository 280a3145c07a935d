/*
 * Presents a native vector of OCGroup as a list-like managed collection. Each member calls
 * pdfcorePINVOKE with swigCPtr and then rethrows any pending native exception, and ownership and
 * disposal work as in the other wrappers. Elements are read in two ways: the indexer and the
 * enumerator get non-owning wrappers from getitem, while CopyTo and ToArray get owning copies from
 * getitemcopy. Count and Capacity turn the native unsigned sizes into int. The nested enumerator
 * records Count when it is created so it can notice elements added or removed during iteration.
 */
namespace Telranix.Pdf
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public class OCGroupVector : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<OCGroup>
    {
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// When false, Dispose releases nothing. Vectors from GetRange, Repeat and the public
        /// constructors set it to true.
        /// </summary>
        protected bool swigCMemOwn;

        internal OCGroupVector(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(OCGroupVector obj)
        {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Ownership is cleared before Dispose, so only the handle is zeroed and the native vector
        /// survives for the caller. It throws when the wrapper does not own the vector.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef swigRelease(OCGroupVector obj)
        {
            if (obj != null)
            {
            if (!obj.swigCMemOwn)
                    throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
            global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
            obj.swigCMemOwn = false;
            obj.Dispose();
            return ptr;
            }
            else
            {
                return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
        }


        ~OCGroupVector()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The lock and the zero-handle check let Dispose and the finalizer run in either order
        /// with at most one delete.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        pdfcorePINVOKE.delete_OCGroupVector(swigCPtr);
                    }
                    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// foreach casts each element to OCGroup, so an element of another type throws
        /// InvalidCastException partway through, and the elements before it stay added. A null c
        /// throws before anything is added.
        /// </summary>
        public OCGroupVector(global::System.Collections.IEnumerable c) : this()
        {
            if (c == null)
                throw new global::System.ArgumentNullException("c");
            foreach (OCGroup element in c)
            {
                this.Add(element);
            }
        }

        /// <summary>
        /// Works like the untyped overload but needs no cast; each element goes to Add as a
        /// separate native call.
        /// </summary>
        public OCGroupVector(global::System.Collections.Generic.IEnumerable<OCGroup> c) : this()
        {
            if (c == null)
                throw new global::System.ArgumentNullException("c");
            foreach (OCGroup element in c)
            {
                this.Add(element);
            }
        }

        /// <summary>
        /// IsFixedSize and IsReadOnly both always return false, because the vector can grow and be
        /// modified.
        /// </summary>
        public bool IsFixedSize
        {
            get
            {
                return false;
            }
        }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The getter returns a non-owning wrapper from getitem, so disposing it frees nothing. The
        /// setter passes value's handle to setitem, and null becomes a zero handle.
        /// </summary>
        public OCGroup this[int index]
        {
            get
            {
                return getitem(index);
            }
            set
            {
                setitem(index, value);
            }
        }

        public int Capacity
        {
            get
            {
                return (int)capacity();
            }
            set
            {
                // value < 0 is tested first, so the uint cast never sees a negative number.
                // Example: with Count 5, setting Capacity to 3 throws, and setting it to 8
                // reserves 8.
                if (value < 0 || (uint)value < size())
                    throw new global::System.ArgumentOutOfRangeException("Capacity");
                reserve((uint)value);
            }
        }

        public bool IsEmpty
        {
            get
            {
                return empty();
            }
        }

        public int Count
        {
            get
            {
                return (int)size();
            }
        }

        public bool IsSynchronized
        {
            get {
                return false;
            }
        }

        /// <summary>
        /// Copies every element starting at array index 0, and throws if the array is shorter than
        /// Count.
        /// </summary>
        public void CopyTo(OCGroup[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        public void CopyTo(OCGroup[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// Every check runs before any element is copied, so a failure leaves array untouched.
        /// Example: with Count 4, index 2 and count 3 give 2 + 3 = 5 &gt; 4, which throws. With
        /// index 1, count 3, a 3-long array and arrayIndex 0, elements 1 to 3 are copied as owning
        /// copies from getitemcopy.
        /// </summary>
        public void CopyTo(int index, OCGroup[] array, int arrayIndex, int count)
        {
            if (array == null)
                throw new global::System.ArgumentNullException("array");
            if (index < 0)
                throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0)
                throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0)
                throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1)
                throw new global::System.ArgumentException("Multi dimensional array.", "array");
            if (index + count > this.Count || arrayIndex + count > array.Length)
                throw new global::System.ArgumentException("Number of elements to copy is too large.");
            for (int i = 0; i < count; i++)
                array.SetValue(getitemcopy(index + i), arrayIndex + i);
        }

        /// <summary>
        /// An empty vector gives a zero-length array. Each element is an owning copy that needs its
        /// own disposal.
        /// </summary>
        public OCGroup[] ToArray()
        {
            OCGroup[] array = new OCGroup[this.Count];
            this.CopyTo(array);
            return array;
        }

        global::System.Collections.Generic.IEnumerator<OCGroup> global::System.Collections.Generic.IEnumerable<OCGroup>.GetEnumerator() {
            return new OCGroupVectorEnumerator(this);
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
            return new OCGroupVectorEnumerator(this);
        }

        /// <summary>
        /// This public typed GetEnumerator lets foreach use the nested enumerator directly. The two
        /// explicit interface versions return the same type.
        /// </summary>
        public OCGroupVectorEnumerator GetEnumerator() {
            return new OCGroupVectorEnumerator(this);
        }

        /// <summary>
        /// Notices changes only by comparing Count with the size taken at construction, so
        /// replacing an element through the setter does not stop iteration. Each step reads through
        /// the indexer, which yields non-owning wrappers.
        /// </summary>
        public sealed class OCGroupVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<OCGroup>, IDisposable
        {
            private OCGroupVector collectionRef;
            private int currentIndex;
            private object currentObject;
            /// <summary>
            /// Count taken at creation; MoveNext and Reset compare the current Count against it.
            /// </summary>
            private int currentSize;

            public OCGroupVectorEnumerator(OCGroupVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public OCGroup Current {
                // currentIndex tells "not started" apart from "finished". A null currentObject,
                // left by a MoveNext that returned false, by Reset or by Dispose, raises the
                // "Collection modified." error.
                get {
                    if (currentIndex == -1)
                        throw new global::System.InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new global::System.InvalidOperationException("Enumeration finished.");
                    if (currentObject == null)
                        throw new global::System.InvalidOperationException("Collection modified.");
                    return (OCGroup)currentObject;
                }
            }

            // Type-unsafe IEnumerator.Current
            object global::System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            /// <summary>
            /// Returns false at the end or when the size differs from the one recorded at creation.
            /// Example: with 3 elements and one removed after the first step, size 2 != 3, so
            /// MoveNext returns false instead of throwing.
            /// </summary>
            public bool MoveNext() {
                int size = collectionRef.Count;
                bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                } else {
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// The enumerator is rewound before the Count check, so it stays rewound even when the
            /// exception is thrown.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new global::System.InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only rewinds; the enumerator holds no native resource of its own.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }

        /// <summary>
        /// Creates an empty native vector; the collection-copying constructors start from this one.
        /// </summary>
        public OCGroupVector() : this(pdfcorePINVOKE.new_OCGroupVector__SWIG_0(), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Builds a new owning vector as a copy of other; a null other becomes a zero handle.
        /// </summary>
        public OCGroupVector(OCGroupVector other) : this(pdfcorePINVOKE.new_OCGroupVector__SWIG_1(OCGroupVector.getCPtr(other)), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void Clear()
        {
            pdfcorePINVOKE.OCGroupVector_Clear(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Passes x's handle to native code; a null x becomes a zero handle.
        /// </summary>
        public void Add(OCGroup x)
        {
            pdfcorePINVOKE.OCGroupVector_Add(swigCPtr, OCGroup.getCPtr(x));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// size, empty and capacity are private helpers behind Count, IsEmpty and Capacity, and
        /// return the native unsigned values.
        /// </summary>
        private uint size()
        {
            uint ret = pdfcorePINVOKE.OCGroupVector_size(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private bool empty()
        {
            bool ret = pdfcorePINVOKE.OCGroupVector_empty(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private uint capacity()
        {
            uint ret = pdfcorePINVOKE.OCGroupVector_capacity(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void reserve(uint n)
        {
            pdfcorePINVOKE.OCGroupVector_reserve(swigCPtr, n);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Passes capacity straight to native code as an int.
        /// </summary>
        public OCGroupVector(int capacity) : this(pdfcorePINVOKE.new_OCGroupVector__SWIG_2(capacity), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Wraps the result as owning, unlike getitem, so the copies made for CopyTo free their
        /// native memory when disposed.
        /// </summary>
        private OCGroup getitemcopy(int index)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroupVector_getitemcopy(swigCPtr, index);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCGroup(cPtr, true);
        }

        /// <summary>
        /// The result is marked non-owning, so disposing it only zeroes its handle.
        /// </summary>
        private OCGroup getitem(int index)
        {
            OCGroup ret = new OCGroup(pdfcorePINVOKE.OCGroupVector_getitem(swigCPtr, index), false);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        private void setitem(int index, OCGroup val)
        {
            pdfcorePINVOKE.OCGroupVector_setitem(swigCPtr, index, OCGroup.getCPtr(val));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void AddRange(OCGroupVector values)
        {
            pdfcorePINVOKE.OCGroupVector_AddRange(swigCPtr, OCGroupVector.getCPtr(values));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The result is wrapped before the pending-exception check. On success it is a new owning
        /// vector, or null for a zero pointer.
        /// </summary>
        public OCGroupVector GetRange(int index, int count)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroupVector_GetRange(swigCPtr, index, count);
            OCGroupVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new OCGroupVector(cPtr, true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// None of the index or count arguments in the range methods below are validated on the
        /// managed side; they go to native code as given.
        /// </summary>
        public void Insert(int index, OCGroup x)
        {
            pdfcorePINVOKE.OCGroupVector_Insert(swigCPtr, index, OCGroup.getCPtr(x));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void InsertRange(int index, OCGroupVector values)
        {
            pdfcorePINVOKE.OCGroupVector_InsertRange(swigCPtr, index, OCGroupVector.getCPtr(values));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveAt(int index)
        {
            pdfcorePINVOKE.OCGroupVector_RemoveAt(swigCPtr, index);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void RemoveRange(int index, int count)
        {
            pdfcorePINVOKE.OCGroupVector_RemoveRange(swigCPtr, index, count);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Static: builds a new owning vector from value's handle and count, or returns null for a
        /// zero pointer.
        /// </summary>
        public static OCGroupVector Repeat(OCGroup value, int count)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroupVector_Repeat(OCGroup.getCPtr(value), count);
            OCGroupVector ret = (cPtr == global::System.IntPtr.Zero) ? null : new OCGroupVector(cPtr, true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void Reverse()
        {
            pdfcorePINVOKE.OCGroupVector_Reverse__SWIG_0(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Reverses only count elements starting at index; the parameterless overload reverses the
        /// whole vector.
        /// </summary>
        public void Reverse(int index, int count)
        {
            pdfcorePINVOKE.OCGroupVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Overwrites elements starting at index with the elements of values, which is passed by
        /// handle.
        /// </summary>
        public void SetRange(int index, OCGroupVector values)
        {
            pdfcorePINVOKE.OCGroupVector_SetRange(swigCPtr, index, OCGroupVector.getCPtr(values));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
