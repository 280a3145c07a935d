namespace Telranix.Pdf {
public enum PDFStampTextAlign {
  kPDFStampTextAlignLeft = -1,
  kPDFStampTextAlignCenter,
  kPDFStampTextAlignRight
}

}
