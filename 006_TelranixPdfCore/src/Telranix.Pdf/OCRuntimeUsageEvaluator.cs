/*
 * Wraps a native usage evaluator for optional content groups and lets a subclass supply Evaluate
 * in managed code. The public constructor creates a native object that this wrapper owns, then
 * connects it so that native calls reach an overriding Evaluate. The internal constructor only
 * wraps an existing pointer and connects nothing. Dispose or the finalizer deletes an owned native
 * object once.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class OCRuntimeUsageEvaluator : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private static System.Type[] swigMethodTypes0 = new System.Type[] { typeof(OCGroup), typeof(PDOCUsageCategory) };
  public delegate int SwigDelegateOCRuntimeUsageEvaluator_0(IntPtr ocg, int category);
  /// <summary>
  /// Kept in a field so the delegate handed to native code stays reachable for as long as this
  /// wrapper does.
  /// </summary>
  private SwigDelegateOCRuntimeUsageEvaluator_0 swigDelegate0;

  internal OCRuntimeUsageEvaluator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OCRuntimeUsageEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OCRuntimeUsageEvaluator() {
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
          pdfcorePINVOKE.delete_OCRuntimeUsageEvaluator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual int Evaluate(OCGroup ocg, PDOCUsageCategory category) {
    int ret = pdfcorePINVOKE.OCRuntimeUsageEvaluator_Evaluate(swigCPtr, OCGroup.getCPtr(ocg), (int)category);
    // Errors raised inside the native call are recorded there and rethrown here as managed
    // exceptions.
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OCRuntimeUsageEvaluator() : this(pdfcorePINVOKE.new_OCRuntimeUsageEvaluator(), true) {
    if (pdfcorePINVOKE.SWIGPendingException.Pending) throw pdfcorePINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("Evaluate", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateOCRuntimeUsageEvaluator_0(SwigDirectorMethodEvaluate);
    // Without an override the delegate stays null, and null is what gets passed.
    pdfcorePINVOKE.OCRuntimeUsageEvaluator_director_connect(swigCPtr, swigDelegate0);
  }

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
      // For a class Mine : OCRuntimeUsageEvaluator that overrides Evaluate, the declaring type
      // Mine differs from the base definition's OCRuntimeUsageEvaluator, so it matches; on the
      // base class itself IsSubclassOf is false.
      bool hasDerivedMethod = parametersMatch && methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(OCRuntimeUsageEvaluator)) && (methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType);
      if (hasDerivedMethod)
        return true;
    }
    return false;
  }

  private int SwigDirectorMethodEvaluate(IntPtr ocg, int category) {
    // A zero pointer becomes null; any other pointer is wrapped without ownership, so disposing
    // that wrapper leaves the native group alone.
    return Evaluate((ocg == IntPtr.Zero) ? null : new OCGroup(ocg, false), (PDOCUsageCategory)category);
  }
}

}
