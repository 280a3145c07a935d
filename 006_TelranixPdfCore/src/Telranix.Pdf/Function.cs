/*
 * Wraps a native PDF function object in a disposable handle that reports input and output counts
 * and evaluates the function on float inputs. Execute pins the caller's span, passes a
 * pointer-and-length buffer to native code, and copies the native float vector back into a managed
 * array. Ownership and disposal follow the same pattern as the other wrappers: a native pointer
 * plus an ownership flag, deleted once under a lock.
 */
namespace Telranix.Pdf
{

using System;
using System.Runtime.InteropServices;

public class Function : global::System.IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper alive during native calls; it becomes a zero handle after
  /// disposal.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native function; swigRelease clears it to hand the pointer
  /// off.
  /// </summary>
  protected bool swigCMemOwn;

  internal Function(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(Function obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Transfers ownership: clearing the flag first makes Dispose forget the pointer without deleting
  /// it. A non-owning wrapper throws, and null gives a zero handle.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef swigRelease(Function obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new global::System.ApplicationException("Cannot release ownership as memory is not owned");
      global::System.Runtime.InteropServices.HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~Function() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle is zeroed afterwards, so repeated or
  /// finalizer calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_Function(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A zero native result means no function could be built and returns null.
  /// </summary>
  public static Function CreateFromPdfObject(Object object_) {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Function_CreateFromPdfObject(Object.getCPtr(object_));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Function(cPtr, true);
}

  public Object GetPdfObject() {
    global::System.IntPtr cPtr = pdfcorePINVOKE.Function_GetPdfObject(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return (cPtr == global::System.IntPtr.Zero) ? null : new Object(cPtr, true);
}

  public uint GetNumInputs() {
    uint ret = pdfcorePINVOKE.Function_GetNumInputs(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNumOutputs() {
    uint ret = pdfcorePINVOKE.Function_GetNumOutputs(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Results come back as a new managed array. For example, a three-float span becomes a buffer of
  /// length 3, and the output length is whatever the native vector holds.
  /// </summary>
  unsafe public float[] Execute(ReadOnlySpan<float> inputs) {
    // Pinning stops the GC from moving the input memory while native code reads it through the raw
    // pointer, so the call and conversion stay inside this block.
    fixed(float *inputs_ptr = &inputs.GetPinnableReference()) {
      pdfcore.MarshalBuffer inputs_marshalBuffer = new pdfcore.MarshalBuffer((IntPtr)inputs_ptr, (uint)inputs.Length);
      var ret = pdfcorePINVOKE.Function_Execute(swigCPtr, inputs_marshalBuffer);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      // Converts the returned native vector into a managed float array after the pending-exception
      // check.
      return pdfcorePINVOKE.SWIG_vector_floats_out_to_array(ret);
    }
  }

  public Function() : this(pdfcorePINVOKE.new_Function__SWIG_0(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side copies rhs, so this wrapper owns a separate object; a null rhs is passed as a
  /// zero handle.
  /// </summary>
  public Function(Function rhs) : this(pdfcorePINVOKE.new_Function__SWIG_1(Function.getCPtr(rhs)), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

}

} // namespace Telranix.Pdf
