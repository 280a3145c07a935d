// Stands in for the absent native engine pdfcore_dotnet: the director objects whose callbacks the engine calls
// (see EngineObjects.cs): the ProgressMonitor of the CancellationToken overloads and the IWriteSink of SaveToStream.
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

internal partial class pdfcorePINVOKE {
  public static IntPtr new_ProgressMonitor() { return EngineHandle.New(new EngineDirector()); }
  public static void ProgressMonitor_director_connect(HandleRef jarg1, ProgressMonitor.SwigDelegateProgressMonitor_0 jarg2, ProgressMonitor.SwigDelegateProgressMonitor_1 jarg3, ProgressMonitor.SwigDelegateProgressMonitor_2 jarg4, ProgressMonitor.SwigDelegateProgressMonitor_3 jarg5) {
    EngineHandle.Get<EngineDirector>(jarg1).Callbacks = new Delegate[] { jarg2, jarg3, jarg4, jarg5 };
  }
  public static void delete_ProgressMonitor(HandleRef jarg1) { EngineHandle.Free(jarg1); }

  // Before a long operation: a canceled monitor ends it.
  private static void ThrowIfCanceled(HandleRef monitor) {
    var isCanceled = EngineHandle.Get<EngineDirector>(monitor)?.Callbacks[3] as ProgressMonitor.SwigDelegateProgressMonitor_3;
    if (isCanceled != null && isCanceled())
      throw new OperationCanceledException();
  }

  public static IntPtr new_IWriteSink() { return EngineHandle.New(new EngineDirector()); }
  public static void IWriteSink_director_connect(HandleRef jarg1, IWriteSink.SwigDelegateIWriteSink_0 jarg2) {
    EngineHandle.Get<EngineDirector>(jarg1).Callbacks = new Delegate[] { jarg2 };
  }
  public static void delete_IWriteSink(HandleRef jarg1) { EngineHandle.Free(jarg1); }
}

}
