namespace Telranix.Pdf {
public enum PDFStampHAlign {
  kPDFStampHAlignLeft = -1,
  kPDFStampHAlignCenter,
  kPDFStampHAlignRight
}

}
