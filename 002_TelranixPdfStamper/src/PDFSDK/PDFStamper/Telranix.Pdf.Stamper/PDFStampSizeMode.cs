namespace Telranix.Pdf {
public enum PDFStampSizeMode {
  kPDFStampSizeRelative = 1,
  kPDFStampSizeAbsolute,
  kPDFStampSizeFontSize
}

}
