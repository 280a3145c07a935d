/*
 * Four flavors numbered 0 to 3 in declaration order, starting with kPDFAFlavor_None.
 */
namespace Telranix.Pdf {

public enum PDFAFlavor {
  kPDFAFlavor_None,
  kPDFAFlavor_PDFA1b,
  kPDFAFlavor_PDFA2b,
  kPDFAFlavor_PDFA3b
}

}
