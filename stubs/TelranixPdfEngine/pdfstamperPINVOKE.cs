// Stands in for the absent native engine pdfstamper_dotnet of the Telranix PDF SDK: the P/Invoke class the bindings call,
// each entry point declared into the native library, which is not shipped.
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

internal partial class pdfstamperPINVOKE {
  public class SWIGPendingException {
    [global::System.ThreadStatic]
    private static global::System.Exception pendingException = null;
    private static int numExceptionsPending = 0;
    private static global::System.Object exceptionsLock = null;

    public static bool Pending {
      get {
        bool pending = false;
        if (numExceptionsPending > 0)
          if (pendingException != null)
            pending = true;
        return pending;
      }
    }

    public static void Set(global::System.Exception e) {
      if (pendingException != null)
        throw new global::System.ApplicationException("FATAL: An earlier pending exception from unmanaged code was missed and thus not thrown (" + pendingException.ToString() + ")", e);
      pendingException = e;
      lock(exceptionsLock) {
        numExceptionsPending++;
      }
    }

    public static global::System.Exception Retrieve() {
      global::System.Exception e = null;
      if (numExceptionsPending > 0) {
        if (pendingException != null) {
          e = pendingException;
          pendingException = null;
          lock(exceptionsLock) {
            numExceptionsPending--;
          }
        }
      }
      return e;
    }

    static SWIGPendingException() {
      exceptionsLock = new global::System.Object();
    }
  }

  /// <summary>
  /// Unlike the entry points that pdfstamperPINVOKE.Stamper.cs implements on PDFsharp, these still
  /// go to the native pdfstamper_dotnet, so a call throws DllNotFoundException unless such a
  /// library can be loaded.
  /// </summary>
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_DeleteStamps__SWIG_0___")] public static extern void Stamper_DeleteStamps__SWIG_0(HandleRef jarg1, pdfcore.MarshalBuffer jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_DeleteStamps__SWIG_1___")] public static extern void Stamper_DeleteStamps__SWIG_1(HandleRef jarg1);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_HasStamps__SWIG_0___")] public static extern bool Stamper_HasStamps__SWIG_0(HandleRef jarg1, pdfcore.MarshalBuffer jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_HasStamps__SWIG_1___")] public static extern bool Stamper_HasStamps__SWIG_1(HandleRef jarg1);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_SetAsAnnotation___")] public static extern void Stamper_SetAsAnnotation(HandleRef jarg1, bool jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_SetName___")] public static extern void Stamper_SetName(HandleRef jarg1, string jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_SetPosition__SWIG_0___")] public static extern void Stamper_SetPosition__SWIG_0(HandleRef jarg1, float jarg2, float jarg3, bool jarg4);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_SetSize___")] public static extern void Stamper_SetSize(HandleRef jarg1, int jarg2, float jarg3, float jarg4);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_ShowsInLayersPanel___")] public static extern void Stamper_ShowsInLayersPanel(HandleRef jarg1, bool jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_ShowsOnPrint___")] public static extern void Stamper_ShowsOnPrint(HandleRef jarg1, bool jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_ShowsOnScreen___")] public static extern void Stamper_ShowsOnScreen(HandleRef jarg1, bool jarg2);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_StampImageFromFile__SWIG_0___")] public static extern void Stamper_StampImageFromFile__SWIG_0(HandleRef jarg1, HandleRef jarg2, string jarg3, pdfcore.MarshalBuffer jarg4);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_StampImageFromFile__SWIG_1___")] public static extern void Stamper_StampImageFromFile__SWIG_1(HandleRef jarg1, HandleRef jarg2, string jarg3);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_StampImage__SWIG_0___")] public static extern void Stamper_StampImage__SWIG_0(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, pdfcore.MarshalBuffer jarg4);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_StampImage__SWIG_1___")] public static extern void Stamper_StampImage__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_Stamper_StampPage__SWIG_1___")] public static extern void Stamper_StampPage__SWIG_1(HandleRef jarg1, HandleRef jarg2, HandleRef jarg3, uint jarg4);
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_new_Stamper__SWIG_0___")] public static extern IntPtr new_Stamper__SWIG_0();
  [DllImport("pdfstamper_dotnet", EntryPoint="CSharp_TelranixfPdf_new_Stamper__SWIG_1___")] public static extern IntPtr new_Stamper__SWIG_1(HandleRef jarg1);
}

}
