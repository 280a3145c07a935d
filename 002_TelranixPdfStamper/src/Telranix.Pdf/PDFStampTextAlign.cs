/*
 * Text alignment codes inside a stamp: Left aliases -1, center 0, right 1.
 */
namespace Telranix.Pdf {
public enum PDFStampTextAlign {
  Left = kPDFStampTextAlignLeft,
  kPDFStampTextAlignLeft = -1,
  kPDFStampTextAlignCenter,
  kPDFStampTextAlignRight
}

}
