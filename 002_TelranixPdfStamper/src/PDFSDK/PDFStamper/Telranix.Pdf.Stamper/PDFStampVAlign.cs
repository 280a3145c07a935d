namespace Telranix.Pdf {
public enum PDFStampVAlign {
  kPDFStampVAlignBottom = -1,
  kPDFStampVAlignCenter,
  kPDFStampVAlignTop
}

}
