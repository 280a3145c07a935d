/*
 * Wraps a native issue monitor whose OnIssue callback can be overridden in C#. The protected
 * constructor creates a native object this wrapper owns and connects it. When a subclass overrides
 * OnIssue, native calls arrive through a delegate, are cast to the enum types and reach that
 * override. swigCMemOwn records ownership, and Dispose, the finalizer and swigRelease all check it
 * before deleting or handing over the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

public class PdfaIssueMonitor : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Stays null unless a subclass overrides OnIssue; the field keeps the delegate reachable for the
  /// garbage collector while native code may still call it.
  /// </summary>
  private SwigDelegatePdfaIssueMonitor_0 swigDelegate0;

  internal PdfaIssueMonitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PdfaIssueMonitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Hands the native pointer to a new owner. It throws if this wrapper does not own the object,
  /// clears ownership so the next Dispose only zeroes the handle without deleting, and returns the
  /// original pointer.
  /// </summary>
  internal static HandleRef swigRelease(PdfaIssueMonitor obj) {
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

  ~PdfaIssueMonitor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock stops Dispose and the finalizer from deleting twice. Native delete runs only when
  /// owned, and the handle is zeroed either way, so repeat calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          pdf2pdfaPINVOKE.delete_PdfaIssueMonitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A pending native exception is thrown before connecting, so no delegate is ever attached to a
  /// failed object.
  /// </summary>
  protected PdfaIssueMonitor() : this(pdf2pdfaPINVOKE.new_PdfaIssueMonitor(), true) {
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void OnIssue(PDFAIssueType type, PDFAIssueLevel level, string message, uint count) {
    pdf2pdfaPINVOKE.PdfaIssueMonitor_OnIssue(swigCPtr, (int)type, (int)level, message, count);
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("OnIssue", swigMethodTypes0))
      swigDelegate0 = new SwigDelegatePdfaIssueMonitor_0(SwigDirectorMethodOnIssue);
    pdf2pdfaPINVOKE.PdfaIssueMonitor_director_connect(swigCPtr, swigDelegate0);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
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
      if (!parametersMatch)
        continue;
      // Only an override passes: a virtual method declared in a subclass whose base definition is
      // declared elsewhere. PdfaIssueMonitor's own OnIssue fails the subclass test.
      if (methodInfo.IsVirtual && methodInfo.DeclaringType.IsSubclassOf(typeof(PdfaIssueMonitor)) && methodInfo.DeclaringType != methodInfo.GetBaseDefinition().DeclaringType)
        return true;
    }
    return false;
  }

  private void SwigDirectorMethodOnIssue(int type, int level, string message, uint count) {
    OnIssue((PDFAIssueType)type, (PDFAIssueLevel)level, message, count);
  }

  public delegate void SwigDelegatePdfaIssueMonitor_0(int type, int level, string message, uint count);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PDFAIssueType), typeof(PDFAIssueLevel), typeof(string), typeof(uint) };
}

}
