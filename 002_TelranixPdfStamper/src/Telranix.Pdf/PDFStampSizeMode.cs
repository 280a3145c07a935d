/*
 * Stamp sizing codes 1 to 3; Original, FitToDestination and FixedFontSize alias them.
 */
namespace Telranix.Pdf {
public enum PDFStampSizeMode {
  Original = kPDFStampSizeRelative,
  FitToDestination = kPDFStampSizeAbsolute,
  FixedFontSize = kPDFStampSizeFontSize,
  kPDFStampSizeRelative = 1,
  kPDFStampSizeAbsolute,
  kPDFStampSizeFontSize
}

}
