/*
 * Wraps a native signature handler so managed code can both call it and extend it. Each public
 * virtual method forwards to the native object through pdfcorePINVOKE and rethrows any exception
 * the native side left pending. The public constructor creates a native instance that this wrapper
 * owns, then calls SwigDirectorConnect. That method uses reflection to find which virtual methods
 * a subclass overrides and registers a delegate for each one with the native object. Native code
 * then calls the private SwigDirectorMethod members, which convert the arguments, invoke the
 * managed override and convert its result back.
 */
namespace Telranix.Pdf;

using System;
using System.Runtime.InteropServices;

public class SignHandler : IDisposable {
  /// <summary>
  /// Native pointer; Dispose sets it to a zero handle, and that is how Dispose recognises a
  /// repeated call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; the internal constructor lets its caller
  /// decide this.
  /// </summary>
  private bool swigCMemOwnBase;

  internal SignHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SignHandler obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SignHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under a lock, deletes the native object only if this wrapper owns it. The flag is cleared
  /// first, so a later Dispose or the finalizer cannot delete it twice. The handle is then zeroed
  /// so that any further call skips all work. The disposing argument is never consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          pdfcorePINVOKE.delete_SignHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string GetFilter() {
    string ret = pdfcorePINVOKE.SignHandler_GetFilter(swigCPtr);
    // If the native call recorded a managed exception, it is retrieved and thrown here; every
    // native call in this type is followed by the same check.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string GetSubFilter() {
    string ret = pdfcorePINVOKE.SignHandler_GetSubFilter(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void CustomizeSigDict(Object dict) {
    pdfcorePINVOKE.SignHandler_CustomizeSigDict(swigCPtr, Object.getCPtr(dict));
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual uint GetNumCerts() {
    uint ret = pdfcorePINVOKE.SignHandler_GetNumCerts(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte[] GetCertData(uint index) {
    IntPtr cPtr = pdfcorePINVOKE.SignHandler_GetCertData(swigCPtr, index);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // The native result is a byte-vector pointer, which SWIG_vector_bytes_out_to_array turns into
    // a managed array.
    byte[] ret = pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
    return ret;
  }

  public virtual uint EstimateMaxSize() {
    uint ret = pdfcorePINVOKE.SignHandler_EstimateMaxSize(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual unsafe byte[] Sign(ReadOnlySpan<byte> data) {
  // Pins the caller's span so the native side can read it in place. The pointer and length are
  // packed into a MarshalBuffer and stay valid only inside the fixed block, so the native call and
  // the result conversion both happen there.
  fixed (byte *p = &data.GetPinnableReference()) { pdfcore.MarshalBuffer data_marshaledbuffer = new pdfcore.MarshalBuffer((IntPtr)p, (uint)data.Length);
    IntPtr cPtr = pdfcorePINVOKE.SignHandler_Sign(swigCPtr, data_marshaledbuffer);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    byte[] ret = pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
    return ret;
  }
  }

  public SignHandler() : this(pdfcorePINVOKE.new_SignHandler(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Must run after the native object exists, because it registers the delegates against
    // swigCPtr.
    SwigDirectorConnect();
  }

  /// <summary>
  /// A delegate is created only for a method a subclass overrides; the others stay null. For a
  /// plain SignHandler, all seven delegate arguments to SignHandler_director_connect are therefore
  /// null. Holding the delegates in fields keeps them reachable for as long as this object is.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("GetFilter", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSignHandler_0(SwigDirectorMethodGetFilter);
    if (SwigDerivedClassHasMethod("GetSubFilter", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSignHandler_1(SwigDirectorMethodGetSubFilter);
    if (SwigDerivedClassHasMethod("CustomizeSigDict", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSignHandler_2(SwigDirectorMethodCustomizeSigDict);
    if (SwigDerivedClassHasMethod("GetNumCerts", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSignHandler_3(SwigDirectorMethodGetNumCerts);
    if (SwigDerivedClassHasMethod("GetCertData", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSignHandler_4(SwigDirectorMethodGetCertData);
    if (SwigDerivedClassHasMethod("EstimateMaxSize", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSignHandler_5(SwigDirectorMethodEstimateMaxSize);
    if (SwigDerivedClassHasMethod("Sign", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSignHandler_6(SwigDirectorMethodSign);
    pdfcorePINVOKE.SignHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6);
  }

  /// <summary>
  /// Matches on the name and the exact parameter types. It then requires a virtual method declared
  /// in a subclass whose base definition is declared in a different type. Example: a subclass
  /// overriding Sign(ReadOnlySpan&lt;byte&gt;) reports itself as the declaring type and SignHandler
  /// as the base definition's declaring type, so the result is true. If Sign is not overridden, the
  /// declaring type is SignHandler itself, which is not a subclass of SignHandler, so the result is
  /// false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    var methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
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
      if (parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(SignHandler)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private string SwigDirectorMethodGetFilter() {
    return GetFilter();
  }

  private string SwigDirectorMethodGetSubFilter() {
    return GetSubFilter();
  }

  private void SwigDirectorMethodCustomizeSigDict(IntPtr dict) {
    // Before the override sees it, the native dict pointer is wrapped in an Object built with the
    // ownership flag set to true.
    CustomizeSigDict(new Object(dict, true));
  }

  private uint SwigDirectorMethodGetNumCerts() {
    return GetNumCerts();
  }

  private IntPtr SwigDirectorMethodGetCertData(uint index) {
    // The array returned by the override is converted into a native byte buffer with
    // SWIG_csharp_bytes_to_c and handed back as a pointer.
    return pdfcorePINVOKE.SWIG_csharp_bytes_to_c(GetCertData(index));
  }

  private uint SwigDirectorMethodEstimateMaxSize() {
    return EstimateMaxSize();
  }

  private IntPtr SwigDirectorMethodSign(pdfcore.MarshalBuffer data) {
    // Presents the native buffer as a read-only span to the override, then converts the returned
    // signature bytes back for the native caller.
    return pdfcorePINVOKE.SWIG_csharp_bytes_to_c(Sign(data.AsReadOnlySpan<byte>()));
  }

  /// <summary>
  /// Callback signatures numbered 0 to 6, in the same order as the delegate arguments of
  /// SignHandler_director_connect.
  /// </summary>
  public delegate string SwigDelegateSignHandler_0();
  public delegate string SwigDelegateSignHandler_1();
  public delegate void SwigDelegateSignHandler_2(IntPtr dict);
  public delegate uint SwigDelegateSignHandler_3();
  public delegate IntPtr SwigDelegateSignHandler_4(uint index);
  public delegate uint SwigDelegateSignHandler_5();
  public delegate IntPtr SwigDelegateSignHandler_6(pdfcore.MarshalBuffer data);

  private SwigDelegateSignHandler_0 swigDelegate0;
  private SwigDelegateSignHandler_1 swigDelegate1;
  private SwigDelegateSignHandler_2 swigDelegate2;
  private SwigDelegateSignHandler_3 swigDelegate3;
  private SwigDelegateSignHandler_4 swigDelegate4;
  private SwigDelegateSignHandler_5 swigDelegate5;
  private SwigDelegateSignHandler_6 swigDelegate6;

  /// <summary>
  /// Parameter type lists used by SwigDerivedClassHasMethod, one per overridable method, with the
  /// same numbering as the delegates.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{  };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(Object) };
  private static Type[] swigMethodTypes3 = new Type[]{  };
  private static Type[] swigMethodTypes4 = new Type[]{ typeof(uint) };
  private static Type[] swigMethodTypes5 = new Type[]{  };
  private static Type[] swigMethodTypes6 = new Type[]{ typeof(ReadOnlySpan<byte>) };
}
