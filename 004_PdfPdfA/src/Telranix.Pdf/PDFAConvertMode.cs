/*
 * Lists the PDF/A conversion modes, numbered 0 for Auto to 2 for Downgrade.
 */
namespace Telranix.Pdf {

public enum PDFAConvertMode {
  kPDFAConvertMode_Auto,
  kPDFAConvertMode_Exact,
  kPDFAConvertMode_Downgrade
}

}
