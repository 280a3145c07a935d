/*
 * Holds an opaque native vector pointer without owning it. With no Dispose or finalizer, nothing
 * here frees the pointer, and swigRelease returns it unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is ignored, and the wrapper never takes ownership.
  /// </summary>
  internal SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }
}

}
