/*
 * Lists list-label styles, valued zero to five in declaration order.
 */
namespace Telranix.Pdf {

public enum PDTListLabelType {
  kPDTListLabelBullet,
  kPDTListLabelDecimal,
  kPDTListLabelRomanSmall,
  kPDTListLabelRomanCapital,
  kPDTListLabelLetterSmall,
  kPDTListLabelLetterCapital
}

}
