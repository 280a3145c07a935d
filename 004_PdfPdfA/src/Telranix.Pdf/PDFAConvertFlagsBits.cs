/*
 * Bit flags for PDF/A conversion; Default sets both bits, giving 3.
 */
namespace Telranix.Pdf {

public enum PDFAConvertFlagsBits {
  kPDFAConvertFlags_ClearSignatures = 0x0001,
  kPDFAConvertFlags_RemoveEncryption = 0x0002,
  kPDFAConvertFlags_Default = kPDFAConvertFlags_ClearSignatures | kPDFAConvertFlags_RemoveEncryption
}

}
