/*
 * Wraps a native LTV handler and lets a managed subclass supply OCSP responses and CRLs to native
 * code. The public constructor creates and owns the native object. It then uses reflection to find
 * which of GetOCSPResponse and GetCRL a subclass overrides, and registers a callback delegate for
 * each one with the native side. Native calls arrive through the private SwigDirectorMethod*
 * wrappers. These turn the native buffers into spans and call the virtual methods. Calling a
 * virtual method directly pins the byte spans and forwards them to the native implementation.
 */
namespace Telranix.Pdf {
using System;
using System.Runtime.InteropServices;
using static Telranix.Pdf.pdfcore;

public class LTVHandler : IDisposable {
  /// <summary>
  /// Native object pointer; it is set to zero once disposed, which makes later Dispose calls
  /// no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before deletion so
  /// the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal LTVHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LTVHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LTVHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }


  /// <summary>
  /// Holds the lock so a finalizer and an explicit Dispose cannot both delete the native object.
  /// Wrappers that do not own the native object only zero their pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          pdfcorePINVOKE.delete_LTVHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The spans are pinned for the whole native call, so the pointers in the two MarshalBuffers stay
  /// valid until the result is copied out. An empty span gives a pointer of length 0.
  /// </summary>
  public virtual unsafe byte[] GetOCSPResponse(ReadOnlySpan<byte> cert, ReadOnlySpan<byte> issuer) {
    fixed (byte* certPtr = cert) {
      MarshalBuffer certBuffer = new MarshalBuffer((IntPtr)certPtr, (uint)cert.Length);
      fixed (byte* issuerPtr = issuer) {
        MarshalBuffer issuerBuffer = new MarshalBuffer((IntPtr)issuerPtr, (uint)issuer.Length);
        // If a subclass overrides this method, a base call from that override lands here, so the
        // explicit entry point is chosen and the base behaviour runs without dispatching back into
        // the managed override.
        IntPtr cPtr = SwigDerivedClassHasMethod("GetOCSPResponse", swigMethodTypes0) ? pdfcorePINVOKE.LTVHandler_GetOCSPResponseSwigExplicitLTVHandler(swigCPtr, certBuffer, issuerBuffer) : pdfcorePINVOKE.LTVHandler_GetOCSPResponse(swigCPtr, certBuffer, issuerBuffer);
        // Native errors are stored as pending and rethrown here, before the returned pointer is
        // converted.
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
      }
    }
  }

  /// <summary>
  /// Follows the same pinning and dispatch steps as GetOCSPResponse, using the native CRL entry
  /// points.
  /// </summary>
  public virtual unsafe byte[] GetCRL(ReadOnlySpan<byte> cert, ReadOnlySpan<byte> issuer) {
    fixed (byte* certPtr = cert) {
      MarshalBuffer certBuffer = new MarshalBuffer((IntPtr)certPtr, (uint)cert.Length);
      fixed (byte* issuerPtr = issuer) {
        MarshalBuffer issuerBuffer = new MarshalBuffer((IntPtr)issuerPtr, (uint)issuer.Length);
        IntPtr cPtr = SwigDerivedClassHasMethod("GetCRL", swigMethodTypes1) ? pdfcorePINVOKE.LTVHandler_GetCRLSwigExplicitLTVHandler(swigCPtr, certBuffer, issuerBuffer) : pdfcorePINVOKE.LTVHandler_GetCRL(swigCPtr, certBuffer, issuerBuffer);
        if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
        return pdfcorePINVOKE.SWIG_vector_bytes_out_to_array(cPtr);
      }
    }
  }

  /// <summary>
  /// The native object must exist before SwigDirectorConnect can pass callbacks for it. A pending
  /// native error therefore aborts construction before any callbacks are connected.
  /// </summary>
  public LTVHandler() : this(pdfcorePINVOKE.new_LTVHandler(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Registers delegates only for methods that are overridden and passes null for the rest. The
  /// delegates are kept in fields so they cannot be collected while this object lives.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("GetOCSPResponse", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateLTVHandler_0(SwigDirectorMethodGetOCSPResponse);
    if (SwigDerivedClassHasMethod("GetCRL", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateLTVHandler_1(SwigDirectorMethodGetCRL);
    pdfcorePINVOKE.LTVHandler_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  /// <summary>
  /// Checks the runtime type for an override with exactly the given parameter types. For a subclass
  /// overriding GetCRL, the declaring type is that subclass and the base definition's type is
  /// LTVHandler, so the result is true. On a plain LTVHandler the declaring type is not a subclass,
  /// so the result is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
    foreach (System.Reflection.MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameterInfos = methodInfo.GetParameters();
      if (parameterInfos.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameterInfos.Length; i++) {
        if (parameterInfos[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(LTVHandler)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType);
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Called from native code. It views the native buffers as spans, runs the possibly overridden
  /// method, and copies the returned bytes back into native memory.
  /// </summary>
  private IntPtr SwigDirectorMethodGetOCSPResponse(MarshalBuffer cert, MarshalBuffer issuer) {
    return pdfcorePINVOKE.SWIG_csharp_bytes_to_c(GetOCSPResponse(cert.AsReadOnlySpan<byte>(), issuer.AsReadOnlySpan<byte>()));
  }

  private IntPtr SwigDirectorMethodGetCRL(MarshalBuffer cert, MarshalBuffer issuer) {
    return pdfcorePINVOKE.SWIG_csharp_bytes_to_c(GetCRL(cert.AsReadOnlySpan<byte>(), issuer.AsReadOnlySpan<byte>()));
  }

  public delegate IntPtr SwigDelegateLTVHandler_0(MarshalBuffer cert, MarshalBuffer issuer);
  public delegate IntPtr SwigDelegateLTVHandler_1(MarshalBuffer cert, MarshalBuffer issuer);

  private SwigDelegateLTVHandler_0 swigDelegate0;
  private SwigDelegateLTVHandler_1 swigDelegate1;

  /// <summary>
  /// Both signature arrays list two ReadOnlySpan&lt;byte&gt; parameters. They must match the
  /// overridable methods exactly, or SwigDerivedClassHasMethod will not detect their overrides.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[]{typeof(ReadOnlySpan<byte>), typeof(ReadOnlySpan<byte>)};
  private static Type[] swigMethodTypes1 = new Type[]{typeof(ReadOnlySpan<byte>), typeof(ReadOnlySpan<byte>)};
}

}
