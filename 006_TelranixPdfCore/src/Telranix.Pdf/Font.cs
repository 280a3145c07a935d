/*
 * Wraps a native font object behind a HandleRef and exposes its properties, glyph data, Unicode
 * mapping and validity checks as methods of a disposable .NET class. Each method forwards the
 * handle to a pdfcorePINVOKE function, then checks pdfcorePINVOKE.SWIGPendingException.Pending and
 * throws the retrieved exception before returning. Pointer results become new wrappers that own
 * their native objects, and a zero pointer becomes null. Enum results are cast from the native
 * integer, and font bytes are copied into a managed array. The swigCMemOwn flag decides whether
 * the lock-guarded Dispose passes the handle to delete_Font.
 */
namespace Telranix.Pdf
{
    using System;
	using System.Runtime.InteropServices;

    public class Font : IDisposable
    {
        /// <summary>
        /// Native pointer for this font; HandleRef keeps the wrapper alive until each platform
        /// invoke call returns. It becomes a zero handle after disposal.
        /// </summary>
        private HandleRef swigCPtr;
        
        /// <summary>
        /// True when this wrapper is responsible for calling delete_Font. Dispose and swigRelease
        /// clear it so the native object is deleted at most once.
        /// </summary>
        protected bool swigCMemOwn;
        
        /// <summary>
        /// Wraps an existing pointer; with cMemoryOwn false, disposing this wrapper never calls
        /// delete_Font for it.
        /// </summary>
        internal Font(IntPtr cPtr, bool cMemoryOwn)
        {
            this.swigCMemOwn = cMemoryOwn;
            this.swigCPtr = new HandleRef(this, cPtr);
        }
        
        internal static HandleRef getCPtr(Font obj)
        {
            // Null becomes a zero handle, so for example Font(null) or CreateFromPdfObject(null)
            // sends IntPtr.Zero to native code.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        internal static HandleRef swigRelease(Font obj)
        {
            if (obj != null)
            {
                // A borrowed wrapper cannot give away a pointer it does not own, so it throws
                // ApplicationException.
                if (!obj.swigCMemOwn)
                {
                    throw new ApplicationException("Cannot release ownership as memory is not owned");
                }
                HandleRef ptr = obj.swigCPtr;
                // Ownership is dropped first, so the Dispose that follows only zeroes this
                // wrapper's handle. The returned HandleRef keeps the live pointer for its new
                // owner.
                obj.swigCMemOwn = false;
                obj.Dispose();
                return ptr;
            }
            else
            {
                return new HandleRef(null, IntPtr.Zero);
            }
        }
        
        ~Font()
        {
            // The finalizer reuses the disposal path, so an owned font that was never disposed
            // still reaches delete_Font.
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            // After explicit disposal the finalizer is suppressed, so disposal does not run again
            // from the finalizer thread.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The lock and the nonzero-handle test let only the first of several Dispose calls
            // act; later calls find IntPtr.Zero and do nothing.
            lock(this)
            {
                if(this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        pdfcorePINVOKE.delete_Font(swigCPtr);
                    }
                    // The handle is cleared even for a borrowed pointer, so calls made after
                    // disposal pass IntPtr.Zero to native code.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        public static Font CreateFromPdfObject(Object object_)
        {
            IntPtr cPtr = pdfcorePINVOKE.Font_CreateFromPdfObject(Object.getCPtr(object_));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            // A zero result means no font was produced and yields null. Otherwise the new Font
            // owns the pointer.
            return (cPtr == IntPtr.Zero) ? null : new Font(cPtr, true);
        }

        public Object GetPdfObject()
        {
            IntPtr cPtr = pdfcorePINVOKE.Font_GetPdfObject(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            // Each call returns a new owning Object wrapper, or null when native code returns a
            // zero pointer.
            return (cPtr == IntPtr.Zero) ? null : new Object(cPtr, true);
        }

        public PDEFontSubtype GetSubtype() {
            // The native integer is cast directly, so a value with no named PDEFontSubtype member
            // still comes back as that number.
            PDEFontSubtype ret = (PDEFontSubtype)pdfcorePINVOKE.Font_GetSubtype(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string GetName() {
            string ret = pdfcorePINVOKE.Font_GetName(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDEFontMetrics GetMetrics() {
            // Value results such as metrics, matrix and box come back as pointers that the new
            // wrapper owns. Unlike the pointer-returning methods, there is no null check here.
            PDEFontMetrics ret = new PDEFontMetrics(pdfcorePINVOKE.Font_GetMetrics(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public Matrix GetFontMatrix() {
            Matrix ret = new Matrix(pdfcorePINVOKE.Font_GetFontMatrix(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public RectF GetFontBBox() {
            RectF ret = new RectF(pdfcorePINVOKE.Font_GetFontBBox(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool IsEmbedded() {
            bool ret = pdfcorePINVOKE.Font_IsEmbedded(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDEFontFileFormat GetFontFileFormat() {
            PDEFontFileFormat ret = (PDEFontFileFormat)pdfcorePINVOKE.Font_GetFontFileFormat(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public System.IO.Stream OpenFontFileStream() {
            IntPtr cPtr = pdfcorePINVOKE.Font_OpenFontFileStream(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            // The native read stream is owned by a ReadStream wrapper, which
            // pdfcore.ReadStreamAdapter presents as a System.IO.Stream. A zero pointer returns
            // null.
            return (cPtr == IntPtr.Zero) ? null : new pdfcore.ReadStreamAdapter(new ReadStream(cPtr, true));
        }

        public byte[] GetFontFileData() {
            IntPtr ptr = pdfcorePINVOKE.Font_GetFontFileData(swigCPtr);
            // The pending exception is checked before conversion, so no byte array is built when
            // the native call failed.
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
			// Copies the native byte vector into a managed array through
			// pdfcorePINVOKE.SWIG_vector_bytes_out_to_array.
			byte[] ret = pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(ptr);
            return ret;
        }

        public uint GetFontFileSize() {
            // Size comes back as an unsigned 32-bit count, separate from GetFontFileData, so
            // callers can learn the length without copying the bytes.
            uint ret = pdfcorePINVOKE.Font_GetFontFileSize(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDEWritingMode GetWritingMode() {
            PDEWritingMode ret = (PDEWritingMode)pdfcorePINVOKE.Font_GetWritingMode(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The byte parameter limits charcode to 0–255. The returned glyph info wrapper owns its
        /// native result.
        /// </summary>
        public PDEType3GlyphInfo GetType3GlyphInfo(byte charcode) {
            PDEType3GlyphInfo ret = new PDEType3GlyphInfo(pdfcorePINVOKE.Font_GetType3GlyphInfo(swigCPtr, charcode), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public Content GetType3CharProc(byte charcode) {
            IntPtr cPtr = pdfcorePINVOKE.Font_GetType3CharProc(swigCPtr, charcode);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            // Returns null when native code finds no content for the code, otherwise an owning
            // Content wrapper.
            return (cPtr == IntPtr.Zero) ? null : new Content(cPtr, true);
        }

        public void SetType3CharProc(byte charcode, PDEType3GlyphInfo glyphInfo, Content content) {
            // Glyph info and content are passed by handle, so a null argument becomes IntPtr.Zero
            // through getCPtr.
            pdfcorePINVOKE.Font_SetType3CharProc(swigCPtr, charcode, PDEType3GlyphInfo.getCPtr(glyphInfo), Content.getCPtr(content));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void EnumCharOutline(string codepoint, OutlineEnumMonitor mon) {
            // The monitor is passed by handle only; a null monitor reaches native code as a zero
            // pointer.
            pdfcorePINVOKE.Font_EnumCharOutline(swigCPtr, codepoint, OutlineEnumMonitor.getCPtr(mon));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public short GetCharWidth(string codepoint) {
            // Character codes are passed as strings, and the width comes back as a 16-bit signed
            // value.
            short ret = pdfcorePINVOKE.Font_GetCharWidth(swigCPtr, codepoint);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool IsGlyphPresent(string codepoint) {
            bool ret = pdfcorePINVOKE.Font_IsGlyphPresent(swigCPtr, codepoint);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDEGlyphVertMetric GetCharVertMetric(string codepoint) {
            // Returns an owning wrapper around the vertical metric result, with no null check.
            PDEGlyphVertMetric ret = new PDEGlyphVertMetric(pdfcorePINVOKE.Font_GetCharVertMetric(swigCPtr, codepoint), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDFontStyle GetStyle() {
            // Cast from the native integer like the other enum results, with no range check.
            PDFontStyle ret = (PDFontStyle)pdfcorePINVOKE.Font_GetStyle(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDFontInfo GetFontInfo() {
            // Font info comes back as an owning wrapper; GetFauxFontInfo below follows the same
            // pattern.
            PDFontInfo ret = new PDFontInfo(pdfcorePINVOKE.Font_GetFontInfo(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDECIDSystemInfo GetCIDSystemInfo() {
            PDECIDSystemInfo ret = new PDECIDSystemInfo(pdfcorePINVOKE.Font_GetCIDSystemInfo(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string GetEncodingName() {
            string ret = pdfcorePINVOKE.Font_GetEncodingName(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool CanTypeUnicode(string unicode) {
            bool ret = pdfcorePINVOKE.Font_CanTypeUnicode(swigCPtr, unicode);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool IsFauxed() {
            bool ret = pdfcorePINVOKE.Font_IsFauxed(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public PDFontInfo GetFauxFontInfo() {
            PDFontInfo ret = new PDFontInfo(pdfcorePINVOKE.Font_GetFauxFontInfo(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Calls the flag-taking native entry point, Font_HasValidToUnicodeMap__SWIG_0, with
        /// checkFlags passed unchanged; the parameterless overload below calls __SWIG_1 instead.
        /// </summary>
        public bool HasValidToUnicodeMap(uint checkFlags)
		{
			bool res = pdfcorePINVOKE.Font_HasValidToUnicodeMap__SWIG_0(swigCPtr, checkFlags);
			
			if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
			return res;
		}
        
        public bool HasValidToUnicodeMap()
		{
			bool res = pdfcorePINVOKE.Font_HasValidToUnicodeMap__SWIG_1(swigCPtr);
			
			if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
			return res;
		}

		public void CreateToUnicodeMap(Document document, uint createFlags) {
            // Calls the flag-taking native variant, Font_CreateToUnicodeMap__SWIG_0, passing the
            // document by handle, so a null document becomes IntPtr.Zero; the overload below calls
            // __SWIG_1 without flags.
            pdfcorePINVOKE.Font_CreateToUnicodeMap__SWIG_0(swigCPtr, Document.getCPtr(document), createFlags);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public void CreateToUnicodeMap(Document document)
		{
			pdfcorePINVOKE.Font_CreateToUnicodeMap__SWIG_1(swigCPtr, Document.getCPtr(document));
			
			if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
		}
        
        /// <summary>
        /// The validity checks and Create methods are independent calls; nothing here runs
        /// CreateWidths, CreateCIDSet or CreateCharSet when a check returns false.
        /// </summary>
        public bool HasValidWidths() {
            bool ret = pdfcorePINVOKE.Font_HasValidWidths(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void CreateWidths(Document document) {
            // Passes the document by handle; a null document becomes IntPtr.Zero.
            pdfcorePINVOKE.Font_CreateWidths(swigCPtr, Document.getCPtr(document));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool HasValidCIDSet() {
            bool ret = pdfcorePINVOKE.Font_HasValidCIDSet(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public bool HasRenderableGlyphs() {
            bool ret = pdfcorePINVOKE.Font_HasRenderableGlyphs(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void CreateCIDSet(Document document) {
            pdfcorePINVOKE.Font_CreateCIDSet(swigCPtr, Document.getCPtr(document));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public bool HasValidCharSet() {
            bool ret = pdfcorePINVOKE.Font_HasValidCharSet(swigCPtr);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public void CreateCharSet(Document document) {
            pdfcorePINVOKE.Font_CreateCharSet(swigCPtr, Document.getCPtr(document));
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        public string CharToUnicode(string codepoint, bool useOnlyToUnicode) {
            // Passes useOnlyToUnicode through to the native __SWIG_0 variant; the one-argument
            // overload calls __SWIG_1 instead.
            string ret = pdfcorePINVOKE.Font_CharToUnicode__SWIG_0(swigCPtr, codepoint, useOnlyToUnicode);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }
        
        public string CharToUnicode(string codepoint) {
            string ret = pdfcorePINVOKE.Font_CharToUnicode__SWIG_1(swigCPtr, codepoint);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public string UnicodeToChar(string unicode) {
            // The reverse of CharToUnicode: Unicode text goes in and a character-code string comes
            // back from native code.
            string ret = pdfcorePINVOKE.Font_UnicodeToChar(swigCPtr, unicode);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        public RectF GetType3GlyphsBBox() {
            // Returns an owning RectF wrapper for the Type 3 glyph box, without a null check.
            RectF ret = new RectF(pdfcorePINVOKE.Font_GetType3GlyphsBBox(swigCPtr), true);
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// The native font is created in the chained constructor, so this wrapper already owns the
        /// pointer when the pending check runs.
        /// </summary>
        public Font() : this(pdfcorePINVOKE.new_Font__SWIG_0(), true) {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

        /// <summary>
        /// Copies through the native copy entry point, and the new wrapper owns the copy.
        /// </summary>
        public Font(Font rhs) : this(pdfcorePINVOKE.new_Font__SWIG_1(Font.getCPtr(rhs)), true) {
            if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        }

    }
}
