/*
 * Horizontal stamp placement codes: Left aliases -1, center 0, right 1.
 */
namespace Telranix.Pdf {
public enum PDFStampHAlign {
  Left = kPDFStampHAlignLeft,
  kPDFStampHAlignLeft = -1,
  kPDFStampHAlignCenter,
  kPDFStampHAlignRight
}

}
