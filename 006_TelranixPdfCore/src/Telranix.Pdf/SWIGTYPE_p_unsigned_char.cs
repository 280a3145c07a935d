/*
 * Holds an opaque native pointer in a HandleRef so it can be handed back to native calls. The
 * class has no ownership flag, finalizer or Dispose, so the pointer is never freed through this
 * wrapper.
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_unsigned_char {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The bool argument is never read. The pointer is paired with this object in the HandleRef, so
  /// the object stays alive during a native call that receives it.
  /// </summary>
  internal SWIGTYPE_p_unsigned_char(global::System.IntPtr cPtr, bool futureUse) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_unsigned_char() {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SWIGTYPE_p_unsigned_char obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// This returns the same handle as getCPtr and changes nothing, because this wrapper has no
  /// ownership to give up.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(SWIGTYPE_p_unsigned_char obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }
}

}
