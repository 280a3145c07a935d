/*
 * Wraps a native file specification object behind a pointer held in a HandleRef, so callers can
 * use it as a disposable .NET object. Every public method passes that handle to a pdfcorePINVOKE
 * entry point. It then checks pdfcorePINVOKE.SWIGPendingException and rethrows any exception the
 * native side left pending. The swigCMemOwn flag decides whether Dispose or the finalizer passes
 * the handle to delete_FileSpec. Pointers returned by native calls are wrapped as owners, and
 * swigRelease hands ownership away to the caller.
 */
namespace Telranix.Pdf
{
    using System;
	using System.Runtime.InteropServices;

    public class FileSpec : IDisposable
    {
        /// <summary>
        /// Native pointer paired with this wrapper; HandleRef keeps the wrapper reachable until a
        /// platform invoke call using it returns. It becomes a zero handle once disposed.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper must pass its pointer to delete_FileSpec. Dispose and swigRelease
        /// clear it, so the delete call happens at most once.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Wraps an existing native pointer; with cMemoryOwn false, disposing this wrapper never
        /// calls delete_FileSpec for it.
        /// </summary>
        internal FileSpec(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(FileSpec obj)
        {
            // A null wrapper becomes a zero handle, so for example CreateFromPdfObject(null) or
            // new FileSpec(null) hands IntPtr.Zero to the native call.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        internal static HandleRef swigRelease(FileSpec obj)
        {
            if (obj != null)
            {
                // Only an owning wrapper can give its pointer away; a borrowed one throws
                // ApplicationException instead of returning a handle the caller would wrongly
                // treat as owned.
                if (!obj.swigCMemOwn)
                {
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                }
                HandleRef ptr = obj.swigCPtr;
                // Ownership is cleared before Dispose, so Dispose only zeroes this wrapper's
                // handle without deleting. The returned HandleRef still carries the live pointer
                // for the new owner.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            }
            else
            {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~FileSpec()
        {
            // The finalizer takes the same path as explicit disposal, so an owned pointer that was
            // never disposed still reaches delete_FileSpec.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed, so Dispose(false) does not run
            // a second time.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The lock and the zero-handle test make repeated or concurrent calls harmless: only
            // the first caller sees a nonzero handle and can delete it.
            lock(this)
            {
                if(this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        pdfcorePINVOKE.delete_FileSpec(swigCPtr);
                    }
                    // The handle is zeroed whether or not it was owned, so any later method call
                    // on this wrapper passes IntPtr.Zero to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        public static FileSpec CreateFromPdfObject(Object object_)
        {
            IntPtr cPtr = pdfcorePINVOKE.FileSpec_CreateFromPdfObject(Object.getCPtr(object_));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            // A zero pointer yields null rather than an empty wrapper. A nonzero pointer is owned
            // by the new FileSpec.
            return (cPtr == IntPtr.Zero) ? null : new FileSpec(cPtr, true);
        }

        public Object GetPdfObject()
        {
            IntPtr cPtr = pdfcorePINVOKE.FileSpec_GetPdfObject(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
        }

        public void SetFileSystem(string fileSys) {
            pdfcorePINVOKE.FileSpec_SetFileSystem(swigCPtr, fileSys);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetFileSystem() {
            string ret = pdfcorePINVOKE.FileSpec_GetFileSystem(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetPath(string path) {
            pdfcorePINVOKE.FileSpec_SetPath(swigCPtr, path);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetPath() {
            string ret = pdfcorePINVOKE.FileSpec_GetPath(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void SetDesc(string desc) {
            pdfcorePINVOKE.FileSpec_SetDesc(swigCPtr, desc);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public string GetDesc() {
            string ret = pdfcorePINVOKE.FileSpec_GetDesc(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDDateTime GetCreateDate() {
            // The date wrapper is built and takes ownership before the pending-exception check, so
            // it exists even when this call then throws.
            PDDateTime ret = new PDDateTime(pdfcorePINVOKE.FileSpec_GetCreateDate(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDDateTime GetModDate() {
            PDDateTime ret = new PDDateTime(pdfcorePINVOKE.FileSpec_GetModDate(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public long GetFileSize() {
            long ret = pdfcorePINVOKE.FileSpec_GetFileSize(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public XObject GetThumbnail(Document doc) {
            IntPtr cPtr = pdfcorePINVOKE.FileSpec_GetThumbnail(swigCPtr, Document.getCPtr(doc));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return (cPtr == IntPtr.Zero) ? null : new XObject(cPtr, true);
        }

        public void SetThumbnail(XObject thumb) {
            pdfcorePINVOKE.FileSpec_SetThumbnail(swigCPtr, XObject.getCPtr(thumb));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void SaveToFile(string path) {
            pdfcorePINVOKE.FileSpec_SaveToFile(swigCPtr, path);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// The native object is created inside the chained constructor, so by the time the pending
        /// check runs this wrapper already owns the pointer.
        /// </summary>
        public FileSpec() : this(pdfcorePINVOKE.new_FileSpec__SWIG_0(), true) {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Copies through the native copy entry point; the result is a separate pointer that this
        /// wrapper owns.
        /// </summary>
        public FileSpec(FileSpec rhs) : this(pdfcorePINVOKE.new_FileSpec__SWIG_1(FileSpec.getCPtr(rhs)), true) {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

    }
}
