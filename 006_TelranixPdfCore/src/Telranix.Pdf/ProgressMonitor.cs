/*
 * Wraps a native progress monitor whose four operations can be overridden in C#. On a plain
 * instance, the virtual methods forward to the pdfcorePINVOKE entry points. The public constructor
 * creates the native object and then calls SwigDirectorConnect. That method uses reflection to
 * find which of the four methods a subclass overrides and hands a delegate for each to
 * pdfcorePINVOKE.ProgressMonitor_director_connect, passing null for the rest. The internal
 * constructor wraps an existing pointer and registers nothing.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class ProgressMonitor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Parameter lists that SwigDerivedClassHasMethod compares against, one array per overridable
  /// method: (double, double), none, (double) and none.
  /// </summary>
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(double), typeof(double) };
  public delegate void SwigDelegateProgressMonitor_0(double progressMin, double progressMax);
  private static System.Type[] swigMethodTypes1 = new System.Type[] {   };
  public delegate void SwigDelegateProgressMonitor_1();
  private static System.Type[] swigMethodTypes2 = new System.Type[] { typeof(double) };
  public delegate void SwigDelegateProgressMonitor_2(double progressValue);
  private static System.Type[] swigMethodTypes3 = new System.Type[] {   };
  public delegate bool SwigDelegateProgressMonitor_3();
  /// <summary>
  /// These fields keep the registered delegates referenced for as long as this instance lives; each
  /// stays null when its method is not overridden.
  /// </summary>
  private SwigDelegateProgressMonitor_0 swigDelegate0;
  private SwigDelegateProgressMonitor_1 swigDelegate1;
  private SwigDelegateProgressMonitor_2 swigDelegate2;
  private SwigDelegateProgressMonitor_3 swigDelegate3;

  internal ProgressMonitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProgressMonitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ProgressMonitor() {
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
          pdfcorePINVOKE.delete_ProgressMonitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void BeginOperation(double progressMin, double progressMax) {
    pdfcorePINVOKE.ProgressMonitor_BeginOperation(swigCPtr, progressMin, progressMax);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void EndOperation() {
    pdfcorePINVOKE.ProgressMonitor_EndOperation(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void SetCurrentValue(double progressValue) {
    pdfcorePINVOKE.ProgressMonitor_SetCurrentValue(swigCPtr, progressValue);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool IsCanceled() {
    bool ret = pdfcorePINVOKE.ProgressMonitor_IsCanceled(swigCPtr);
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Connects the callbacks only after the native object exists and the pending-exception check has
  /// passed, because registration passes swigCPtr.
  /// </summary>
  public ProgressMonitor() : this(pdfcorePINVOKE.new_ProgressMonitor(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("BeginOperation", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateProgressMonitor_0(SwigDirectorMethodBeginOperation);
    if (SwigDerivedClassHasMethod("EndOperation", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateProgressMonitor_1(SwigDirectorMethodEndOperation);
    if (SwigDerivedClassHasMethod("SetCurrentValue", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateProgressMonitor_2(SwigDirectorMethodSetCurrentValue);
    if (SwigDerivedClassHasMethod("IsCanceled", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateProgressMonitor_3(SwigDirectorMethodIsCanceled);
    pdfcorePINVOKE.ProgressMonitor_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  /// <summary>
  /// Scans all public and non-public instance methods of the runtime type. It returns true only for
  /// a virtual method with the given name and exact parameter types that is declared in a subclass
  /// of ProgressMonitor and whose base definition is declared elsewhere, that is, a real override.
  /// For a class MyMonitor : ProgressMonitor that overrides IsCanceled, the override is declared in
  /// MyMonitor and its base definition in ProgressMonitor, so the result is true. On a plain
  /// ProgressMonitor, no declaring type is a subclass of itself, so every check is false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, System.Type[] methodTypes) {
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
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(ProgressMonitor)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType);
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  /// <summary>
  /// These private forwarders call the virtual methods, so a registered callback runs the subclass
  /// override.
  /// </summary>
  private void SwigDirectorMethodBeginOperation(double progressMin, double progressMax) {
    BeginOperation(progressMin, progressMax);
  }

  private void SwigDirectorMethodEndOperation() {
    EndOperation();
  }

  private void SwigDirectorMethodSetCurrentValue(double progressValue) {
    SetCurrentValue(progressValue);
  }

  private bool SwigDirectorMethodIsCanceled() {
    return IsCanceled();
  }
}

}
