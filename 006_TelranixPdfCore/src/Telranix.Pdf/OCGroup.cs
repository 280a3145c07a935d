/*
 * Wraps a native OCGroup object with the same scheme as OCContext: a HandleRef plus an owning
 * flag, deletion through pdfcorePINVOKE.delete_OCGroup at most once, and a pending-exception check
 * after every native call. Groups come from the constructors or from CreateFromPdfObject. A group
 * exposes its name, a usage entry for each PDOCUsageCategory, and an OCMembership built from it.
 * Every Object or OCMembership it returns is a new owning wrapper, or null for a zero pointer.
 */
namespace Telranix.Pdf
{
    using System;

    public class OCGroup : IDisposable
    {
        /// <summary>
        /// Every method passes this handle to native code, and Dispose zeroes it.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;

        internal OCGroup(global::System.IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr     = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        internal static global::System.Runtime.InteropServices.HandleRef getCPtr(OCGroup obj)
        {
            return ((obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr);
        }

        /// <summary>
        /// Ownership is cleared before Dispose, so the native group survives and its old handle
        /// goes to the caller. A non-owning wrapper makes this throw.
        /// </summary>
        internal static global::System.Runtime.InteropServices.HandleRef swigRelease(OCGroup obj)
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

        ~OCGroup()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            global::System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Deletes only when this wrapper owns the group. A borrowed group, such as one from
        /// OCGroupVector's indexer, just loses its handle.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (this.swigCPtr.Handle != global::System.IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        pdfcorePINVOKE.delete_OCGroup(this.swigCPtr);
                    }
                    
                    this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
                }
            }
        }

        /// <summary>
        /// A null object_ is passed as a zero handle, and a zero result pointer becomes null.
        /// </summary>
        public static OCGroup CreateFromPdfObject(Object object_)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroup_CreateFromPdfObject(Object.getCPtr(object_));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCGroup(cPtr, true);
        }

        /// <summary>
        /// Each call returns a new owning Object wrapper, so each result needs its own disposal.
        /// </summary>
        public Object GetPdfObject()
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroup_GetPdfObject(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals, so ==, GetHashCode and hash-based
        /// collections do not use this comparison. A null argument is passed as a zero handle.
        /// </summary>
        public bool Equals(OCGroup that)
        {
            bool ret = pdfcorePINVOKE.OCGroup_Equals(this.swigCPtr, OCGroup.getCPtr(that));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The managed string goes straight to pdfcorePINVOKE, which does the marshalling.
        /// </summary>
        public void SetName(string name)
        {
            pdfcorePINVOKE.OCGroup_SetName(this.swigCPtr, name);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetName()
        {
            string ret = pdfcorePINVOKE.OCGroup_GetName(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public OCMembership CreateOCMembership()
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroup_CreateOCMembership(this.swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new OCMembership(cPtr, true);
        }

        /// <summary>
        /// The category is passed as its int value, and a null entry becomes a zero handle.
        /// </summary>
        public void SetUsageEntry(PDOCUsageCategory category, Object entry)
        {
            pdfcorePINVOKE.OCGroup_SetUsageEntry(this.swigCPtr, (int)category, Object.getCPtr(entry));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// A zero pointer from native code becomes null; any other result is a new owning wrapper.
        /// </summary>
        public Object GetUsageEntry(PDOCUsageCategory category)
        {
            global::System.IntPtr cPtr = pdfcorePINVOKE.OCGroup_GetUsageEntry(this.swigCPtr, (int)category);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
        }

        public OCGroup() : this(pdfcorePINVOKE.new_OCGroup__SWIG_0(), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Copy constructor: the new wrapper owns whatever the native copy call returns, and a null
        /// rhs is passed as a zero handle.
        /// </summary>
        public OCGroup(OCGroup rhs) : this(pdfcorePINVOKE.new_OCGroup__SWIG_1(OCGroup.getCPtr(rhs)), true)
        {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }
    }
}
