/*
 * Lets .NET code act as a random-access byte source for the native library. The constructor
 * creates the native object and then checks by reflection which of `ReadAt` and `GetSize` a
 * subclass overrides. Only those get callback delegates registered with the native side. When
 * native code calls back, the `SwigDirectorMethod*` thunks turn the raw buffer into a `Span<byte>`
 * and dispatch to the virtual overrides.
 */
namespace Telranix.Pdf {

using global::System;
using global::System.Runtime.InteropServices;

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
public class IDataSource : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag; this class has no `swigRelease`, so only `Dispose` clears it.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IDataSource(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IDataSource obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDataSource() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          pdfcorePINVOKE.delete_IDataSource(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The span is pinned only for the length of this call, so native code must not keep the pointer
  /// afterwards. An empty span pins to a null reference, which reaches the native side as a zero
  /// pointer with length 0.
  /// </summary>
  public virtual unsafe uint ReadAt(long pos, Span<byte> buffer) {
    fixed (byte* bufferPtr = &buffer.GetPinnableReference()) {
      pdfcore.MarshalBuffer marshalBuffer = new pdfcore.MarshalBuffer((global::System.IntPtr)bufferPtr, (uint)buffer.Length);
      uint ret = pdfcorePINVOKE.IDataSource_ReadAt(swigCPtr, pos, marshalBuffer);
      if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }

  public virtual long GetSize() {
    long ret = pdfcorePINVOKE.IDataSource_GetSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IDataSource() : this(pdfcorePINVOKE.new_IDataSource(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Callbacks are wired after the native object exists, because `director_connect` needs
    // `swigCPtr`.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Only overridden methods get a delegate; for the others the field stays null and null is
    // passed to the native side. The fields keep each delegate referenced for as long as this
    // wrapper lives.
    if (SwigDerivedClassHasMethod("ReadAt", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateIDataSource_0(SwigDirectorMethodReadAt);
    if (SwigDerivedClassHasMethod("GetSize", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateIDataSource_1(SwigDirectorMethodGetSize);
    pdfcorePINVOKE.IDataSource_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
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
      // This counts as an override only when a subclass declares it and its base definition lies
      // elsewhere. For example, `class FileSource : IDataSource` overriding `ReadAt(long,
      // Span<byte>)` matches, but a method that merely hides `ReadAt` with `new virtual` is its
      // own base definition and does not.
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(IDataSource)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType))
        return true;
    }
    return false;
  }

  // create the director wrapper thunk delegates
  public delegate uint SwigDelegateIDataSource_0(long pos, pdfcore.MarshalBuffer buffer);

  private SwigDelegateIDataSource_0 swigDelegate0;

  /// <summary>
  /// Parameter types must match exactly, so an override of `ReadAt` needs `long` and
  /// `Span&lt;byte&gt;`; `swigMethodTypes1` is empty because `GetSize` has no parameters.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(long), typeof(Span<byte>) };

  // create the director wrapper thunk delegates
  public delegate long SwigDelegateIDataSource_1();

  private SwigDelegateIDataSource_1 swigDelegate1;

  private static global::System.Type[] swigMethodTypes1 = new global::System.Type[] {  };

  uint SwigDirectorMethodReadAt(long pos, pdfcore.MarshalBuffer buffer) {
    // This is the entry point for native callbacks: the marshalled buffer is viewed as a span and
    // the virtual `ReadAt` runs the subclass override.
    return ReadAt(pos, buffer.AsSpan<byte>());
  }

  long SwigDirectorMethodGetSize() {
    return GetSize();
  }
}
}
