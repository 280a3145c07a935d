// Stands in for the absent native engine pdf2pdfa_dotnet of the Telranix PDF SDK: the P/Invoke class the bindings call,
// each entry point declared into the native library, which is not shipped.
using System;
using System.Runtime.InteropServices;

namespace Telranix.Pdf {

internal partial class pdf2pdfaPINVOKE {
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

  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ConvertPdfToPdfA__SWIG_0___")] public static extern int ConvertPdfToPdfA__SWIG_0(HandleRef jarg1, string jarg2, int jarg3, int jarg4, uint jarg5, HandleRef jarg6, HandleRef jarg7);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ConvertPdfToPdfA__SWIG_1___")] public static extern int ConvertPdfToPdfA__SWIG_1(HandleRef jarg1, string jarg2, int jarg3, int jarg4, uint jarg5, HandleRef jarg6);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ConvertPdfToPdfA__SWIG_2___")] public static extern int ConvertPdfToPdfA__SWIG_2(HandleRef jarg1, string jarg2, int jarg3, int jarg4, uint jarg5);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ConvertPdfToPdfA__SWIG_3___")] public static extern int ConvertPdfToPdfA__SWIG_3(HandleRef jarg1, string jarg2, int jarg3, int jarg4);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_CreateZUGFeRD__SWIG_0___")] public static extern void CreateZUGFeRD__SWIG_0(HandleRef jarg1, string jarg2, string jarg3, int jarg4, int jarg5, HandleRef jarg6, HandleRef jarg7);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_CreateZUGFeRD__SWIG_1___")] public static extern void CreateZUGFeRD__SWIG_1(HandleRef jarg1, string jarg2, string jarg3, int jarg4, int jarg5, HandleRef jarg6);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_CreateZUGFeRD__SWIG_2___")] public static extern void CreateZUGFeRD__SWIG_2(HandleRef jarg1, string jarg2, string jarg3, int jarg4, int jarg5);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_PdfaIssueMonitor_OnIssue___")] public static extern void PdfaIssueMonitor_OnIssue(HandleRef jarg1, int jarg2, int jarg3, string jarg4, uint jarg5);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_PdfaIssueMonitor_director_connect___")] public static extern void PdfaIssueMonitor_director_connect(HandleRef jarg1, PdfaIssueMonitor.SwigDelegatePdfaIssueMonitor_0 jarg2);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZUGFeRDAttachment_description_get___")] public static extern string ZUGFeRDAttachment_description_get(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZUGFeRDAttachment_description_set___")] public static extern void ZUGFeRDAttachment_description_set(HandleRef jarg1, string jarg2);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZUGFeRDAttachment_path_get___")] public static extern string ZUGFeRDAttachment_path_get(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZUGFeRDAttachment_path_set___")] public static extern void ZUGFeRDAttachment_path_set(HandleRef jarg1, string jarg2);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZugferdAttachmentEntry_description_get___")] public static extern string ZugferdAttachmentEntry_description_get(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZugferdAttachmentEntry_description_set___")] public static extern void ZugferdAttachmentEntry_description_set(HandleRef jarg1, string jarg2);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZugferdAttachmentEntry_path_get___")] public static extern string ZugferdAttachmentEntry_path_get(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_ZugferdAttachmentEntry_path_set___")] public static extern void ZugferdAttachmentEntry_path_set(HandleRef jarg1, string jarg2);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_delete_PdfaIssueMonitor___")] public static extern void delete_PdfaIssueMonitor(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_delete_ZUGFeRDAttachment___")] public static extern void delete_ZUGFeRDAttachment(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_delete_ZugferdAttachmentEntry___")] public static extern void delete_ZugferdAttachmentEntry(HandleRef jarg1);
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_new_PdfaIssueMonitor___")] public static extern IntPtr new_PdfaIssueMonitor();
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_new_ZUGFeRDAttachment___")] public static extern IntPtr new_ZUGFeRDAttachment();
  [DllImport("pdf2pdfa_dotnet", EntryPoint="CSharp_TelranixfPdf_new_ZugferdAttachmentEntry___")] public static extern IntPtr new_ZugferdAttachmentEntry();
}

}
