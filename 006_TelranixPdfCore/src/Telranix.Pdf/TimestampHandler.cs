/*
 * Lets a C# subclass supply the timestamp logic that native code calls back into. The constructor
 * creates the native object, then connects it. Reflection finds which of the two virtual methods
 * the runtime type overrides, and only those get delegates, with null passed for the rest. Native
 * callbacks reach the overrides through the private SwigDirectorMethod bridges. Bytes go out as a
 * pinned MarshalBuffer and come back as a native pointer converted to byte[].
 */
namespace Telranix.Pdf {

using System;
using System.Runtime.InteropServices;

public class TimestampHandler : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// This flag is private and there is no swigRelease, so only Dispose or the finalizer ends
  /// ownership.
  /// </summary>
  private bool swigCMemOwnBase;

  internal TimestampHandler(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(TimestampHandler obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimestampHandler() {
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
          pdfcorePINVOKE.delete_TimestampHandler(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public virtual uint EstimateMaxSize() {
    uint ret = pdfcorePINVOKE.TimestampHandler_EstimateMaxSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte[] GetTimestampToken(global::System.ReadOnlySpan<byte> tsReq) {
    // The fixed block pins the span for the native call. The MarshalBuffer carries that pointer
    // and the length, and is only valid inside the block. For an empty span the pointer is zero
    // with length 0.
    unsafe { fixed (byte * swig_ptrTo_tsReq = &tsReq.GetPinnableReference())  {
    pdfcore.MarshalBuffer tsReqArg = new pdfcore.MarshalBuffer((IntPtr) swig_ptrTo_tsReq, (uint) tsReq.Length);
    global::System.IntPtr cPtr = pdfcorePINVOKE.TimestampHandler_GetTimestampToken(swigCPtr, tsReqArg);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
  } }
  }

  public delegate uint SwigDelegateTimestampHandler_0();
  public delegate global::System.IntPtr SwigDelegateTimestampHandler_1(pdfcore.MarshalBuffer tsReq);

  public TimestampHandler() : this(pdfcorePINVOKE.new_TimestampHandler(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Connection happens only after the native object exists and no pending exception was thrown.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Overrides are checked on the runtime type. A subclass that overrides only EstimateMaxSize
  /// therefore passes null for the second delegate. The fields keep the delegates reachable for as
  /// long as this object lives.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("EstimateMaxSize", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateTimestampHandler_0(SwigDirectorMethodEstimateMaxSize);
    if (SwigDerivedClassHasMethod("GetTimestampToken", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateTimestampHandler_1(SwigDirectorMethodGetTimestampToken);
    pdfcorePINVOKE.TimestampHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Example: for a subclass overriding GetTimestampToken(ReadOnlySpan&lt;byte&gt;), the name,
  /// parameter types and virtual checks pass. Its declaring type is the subclass, while its base
  /// definition is declared on TimestampHandler, so this returns true. On a plain TimestampHandler
  /// the declaring type is not a subclass, so it returns false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null)
        continue;
      if (methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (!parametersMatch)
        continue;
      // The last test separates a real override from the inherited base method. A method hidden
      // with new and not virtual already fails IsVirtual.
      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(TimestampHandler)) &&
          methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private uint SwigDirectorMethodEstimateMaxSize() {
    return EstimateMaxSize();
  }

  /// <summary>
  /// Converts the native buffer to a span and calls the virtual method, which may be an override.
  /// The returned byte[] is then converted back into a native pointer.
  /// </summary>
  private global::System.IntPtr SwigDirectorMethodGetTimestampToken(pdfcore.MarshalBuffer tsReq) {
    return pdfcorePINVOKE.SWIG_csharp_bytes_to_c(GetTimestampToken(tsReq.AsReadOnlySpan<byte>()));
  }

  private SwigDelegateTimestampHandler_0 swigDelegate0;
  private SwigDelegateTimestampHandler_1 swigDelegate1;

  /// <summary>
  /// These are the exact parameter lists an override must match. An overload with other parameter
  /// types is not connected.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(global::System.ReadOnlySpan<byte>) };
}

}
