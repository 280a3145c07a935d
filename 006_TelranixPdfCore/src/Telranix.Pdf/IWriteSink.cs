/*
 * Lets .NET code receive bytes from the native library as a write target. The constructor creates
 * the native object and, if a subclass overrides `Write(ReadOnlySpan<byte>)`, registers a callback
 * delegate for it. Native writes then arrive through `SwigDirectorMethodWrite` as a read-only
 * span. Disposal and ownership hand-off follow the same rules as the other wrappers.
 */
namespace Telranix.Pdf {

using global::System;
using global::System.Runtime.InteropServices;

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public class IWriteSink : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IWriteSink(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IWriteSink obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Gives up ownership: it throws if this wrapper does not own the pointer, otherwise it clears
  /// the flag, disposes without deleting, and returns the still-valid pointer.
  /// </summary>
  internal static HandleRef swigRelease(IWriteSink obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, global::System.IntPtr.Zero);
    }
  }

  ~IWriteSink() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_IWriteSink(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The span stays pinned only during the native call; an empty span gives a zero pointer and a
  /// length of 0.
  /// </summary>
  public virtual unsafe uint Write(ReadOnlySpan<byte> buffer) {
    fixed (byte* bufferPtr = &buffer.GetPinnableReference()) {
      pdfcore.MarshalBuffer marshalBuffer = new pdfcore.MarshalBuffer((global::System.IntPtr)bufferPtr, (uint)buffer.Length);
      uint ret = pdfcorePINVOKE.IWriteSink_Write(swigCPtr, marshalBuffer);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public IWriteSink() : this(pdfcorePINVOKE.new_IWriteSink(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Runs after the native object exists, because connecting needs `swigCPtr`.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Write", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIWriteSink_0(SwigDirectorMethodWrite);
    pdfcorePINVOKE.IWriteSink_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    var methods = GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic);
    foreach (var methodInfo in methods) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      var parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      // True only for a subclass override: for example, `class FileSink : IWriteSink` overriding
      // `Write` matches, but the base method or a `new virtual` hiding method does not.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IWriteSink)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType))
        return true;
    }
    return false;
  }

  // create the director wrapper thunk delegates
  public delegate uint SwigDelegateIWriteSink_0(pdfcore.MarshalBuffer buffer);

  private SwigDelegateIWriteSink_0 swigDelegate0;

  /// <summary>
  /// The single expected parameter type; an override must take exactly `ReadOnlySpan&lt;byte&gt;`
  /// to be detected.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ReadOnlySpan<byte>) };

  uint SwigDirectorMethodWrite(pdfcore.MarshalBuffer buffer) {
    // Native calls arrive here, and the buffer is exposed as a read-only span so the override
    // cannot change the caller's bytes.
    return Write(buffer.AsReadOnlySpan<byte>());
  }
}
}
