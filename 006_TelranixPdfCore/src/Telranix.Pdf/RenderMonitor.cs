/*
 * Lets managed code take part in a native render: native code can call IsCancelled to ask whether
 * to stop and OnUpdated to report progress. A subclass overrides either method. The public
 * constructor then uses reflection to find which methods were overridden and registers delegates
 * for just those with the native object. Disposal uses the same owned-handle scheme as the other
 * wrappers.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class RenderMonitor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Both signature arrays are empty because both callbacks take no parameters, so only
  /// parameterless overrides match.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] {   };
  public delegate bool SwigDelegateRenderMonitor_0();
  private static System.Type[] swigMethodTypes1 = new System.Type[] {   };
  public delegate void SwigDelegateRenderMonitor_1();
  /// <summary>
  /// Kept in fields so the delegates handed to native code stay reachable as long as this wrapper
  /// is; a null field means that method was not overridden.
  /// </summary>
  private SwigDelegateRenderMonitor_0 swigDelegate0;
  private SwigDelegateRenderMonitor_1 swigDelegate1;

  internal RenderMonitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RenderMonitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  internal static HandleRef swigRelease(RenderMonitor obj) {
    if (obj != null) {
      if (!obj.swigCMemOwn)
        throw new ApplicationException("Cannot release ownership as memory is not owned");
      HandleRef ptr = obj.swigCPtr;
      obj.swigCMemOwn = false;
      obj.Dispose();
      return ptr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  ~RenderMonitor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdfcorePINVOKE.delete_RenderMonitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The base versions call the native implementation; an override in a subclass replaces it when
  /// native code calls back.
  /// </summary>
  public virtual bool IsCancelled() {
    bool ret = pdfcorePINVOKE.RenderMonitor_IsCancelled(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void OnUpdated() {
    pdfcorePINVOKE.RenderMonitor_OnUpdated(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public RenderMonitor() : this(pdfcorePINVOKE.new_RenderMonitor(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    // Only this constructor connects callbacks; wrappers made through the internal pointer
    // constructor register none.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("IsCancelled", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateRenderMonitor_0(SwigDirectorMethodIsCancelled);
    if (SwigDerivedClassHasMethod("OnUpdated", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateRenderMonitor_1(SwigDirectorMethodOnUpdated);
    // Methods that were not overridden go to native code as null delegates.
    pdfcorePINVOKE.RenderMonitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1);
  }

  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
    // Searches the runtime type of this instance, so it finds overrides in any subclass, public or
    // not.
    MethodInfo[] methodInfos = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    foreach (MethodInfo methodInfo in methodInfos) {
      if (methodInfo.DeclaringType == null || methodInfo.Name != methodName)
        continue;
      ParameterInfo[] parameters = methodInfo.GetParameters();
      if (parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      // True only for an override declared below RenderMonitor: for class M : RenderMonitor that
      // overrides IsCancelled, DeclaringType is M and the base definition's type is RenderMonitor,
      // so it matches; an inherited OnUpdated is declared by RenderMonitor itself and fails
      // IsSubclassOf.
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(RenderMonitor)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType);
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// Calls IsCancelled virtually, so a native callback reaches the subclass override.
  /// </summary>
  private bool SwigDirectorMethodIsCancelled() {
    return IsCancelled();
  }

  private void SwigDirectorMethodOnUpdated() {
    OnUpdated();
  }
}

}
