/*
 * Vertical stamp placement codes: bottom -1, center 0, and Top aliases 1.
 */
namespace Telranix.Pdf {
public enum PDFStampVAlign {
  Top = kPDFStampVAlignTop,
  kPDFStampVAlignBottom = -1,
  kPDFStampVAlignCenter,
  kPDFStampVAlignTop
}

}
