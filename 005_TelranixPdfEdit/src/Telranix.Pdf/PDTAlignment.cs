/*
 * Lists paragraph alignment choices, valued zero to three in declaration order.
 */
namespace Telranix.Pdf {

public enum PDTAlignment {
  kPDTAlignmentLeft,
  kPDTAlignmentRight,
  kPDTAlignmentCentered,
  kPDTAlignmentJustify
}

}
