/*
 * Converts a loaded Document to a PDF/A file, or embeds a ZUGFeRD invoice, by passing each call
 * through to native entry points on pdf2pdfaPINVOKE. Objects are handed over as native pointers
 * through getCPtr and enums as ints. After every native call the pending-exception slot is checked
 * and any stored error is thrown in managed code. Each shorter overload calls its own numbered
 * native entry point instead of supplying the missing arguments here.
 */
namespace Telranix.Pdf {
public class pdf2pdfa {
  /// <summary>
  /// Returns the flavor the native conversion reports, cast back from its int result.
  /// </summary>
  public static PDFAFlavor ConvertPdfToPdfA(Document input, string outputFile, PDFAFlavor flavor, PDFAConvertMode mode, uint flags, PdfaIssueMonitor issueMonitor, global::System.Threading.CancellationToken progress) {
    // The CancellationToken is wrapped in a CancelationTokenProgressMonitor, and that monitor's
    // native pointer is what the native code receives.
    int ret = pdf2pdfaPINVOKE.ConvertPdfToPdfA__SWIG_0(Document.getCPtr(input), outputFile, (int)flavor, (int)mode, flags, PdfaIssueMonitor.getCPtr(issueMonitor), ProgressMonitor.getCPtr(new pdfcore.CancelationTokenProgressMonitor(progress)));
    // Native errors are stored rather than thrown across the interop boundary, so this check must
    // come before ret is used. Without it a failed conversion would return a meaningless flavor.
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    return (PDFAFlavor)ret;
  }

  /// <summary>
  /// Same as the full overload, but with no progress monitor passed.
  /// </summary>
  public static PDFAFlavor ConvertPdfToPdfA(Document input, string outputFile, PDFAFlavor flavor, PDFAConvertMode mode, uint flags, PdfaIssueMonitor issueMonitor) {
    int ret = pdf2pdfaPINVOKE.ConvertPdfToPdfA__SWIG_1(Document.getCPtr(input), outputFile, (int)flavor, (int)mode, flags, PdfaIssueMonitor.getCPtr(issueMonitor));
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    return (PDFAFlavor)ret;
  }

  public static PDFAFlavor ConvertPdfToPdfA(Document input, string outputFile, PDFAFlavor flavor, PDFAConvertMode mode, uint flags) {
    int ret = pdf2pdfaPINVOKE.ConvertPdfToPdfA__SWIG_2(Document.getCPtr(input), outputFile, (int)flavor, (int)mode, flags);
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    return (PDFAFlavor)ret;
  }

  /// <summary>
  /// Passes only flavor and mode, leaving flags and the issue monitor to the native overload.
  /// </summary>
  public static PDFAFlavor ConvertPdfToPdfA(Document input, string outputFile, PDFAFlavor flavor, PDFAConvertMode mode) {
    int ret = pdf2pdfaPINVOKE.ConvertPdfToPdfA__SWIG_3(Document.getCPtr(input), outputFile, (int)flavor, (int)mode);
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    return (PDFAFlavor)ret;
  }

  public static PDFAFlavor ConvertPdfToPdfA(Document input, string outputFile, PDFAFlavor flavor) {
    int ret = pdf2pdfaPINVOKE.ConvertPdfToPdfA__SWIG_4(Document.getCPtr(input), outputFile, (int)flavor);
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
    return (PDFAFlavor)ret;
  }

  public static void CreateZUGFeRD(Document input, string outputFile, string invoiceXml, ZUGFeRDVersion version, ZUGFeRDProfile profile, SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t attachments, global::System.Threading.CancellationToken progress) {
    // The invoice XML goes over as a string, and the attachments as a pointer to a native vector
    // of attachment entries.
    pdf2pdfaPINVOKE.CreateZUGFeRD__SWIG_0(Document.getCPtr(input), outputFile, invoiceXml, (int)version, (int)profile, SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t.getCPtr(attachments), ProgressMonitor.getCPtr(new pdfcore.CancelationTokenProgressMonitor(progress)));
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CreateZUGFeRD(Document input, string outputFile, string invoiceXml, ZUGFeRDVersion version, ZUGFeRDProfile profile, SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t attachments) {
    pdf2pdfaPINVOKE.CreateZUGFeRD__SWIG_1(Document.getCPtr(input), outputFile, invoiceXml, (int)version, (int)profile, SWIGTYPE_p_std__vectorT_PDF__ZugferdAttachmentEntry_t.getCPtr(attachments));
    // There is no return value, so this check is the only way a native failure reaches the caller.
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void CreateZUGFeRD(Document input, string outputFile, string invoiceXml, ZUGFeRDVersion version, ZUGFeRDProfile profile) {
    pdf2pdfaPINVOKE.CreateZUGFeRD__SWIG_2(Document.getCPtr(input), outputFile, invoiceXml, (int)version, (int)profile);
    if (pdf2pdfaPINVOKE.SWIGPendingException.Pending) throw pdf2pdfaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
