/*
 * Lists list-item kinds, valued zero to three in declaration order.
 */
namespace Telranix.Pdf {

public enum PDTListItemType {
  kPDTListItemNone,
  kPDTListItemFirst,
  kPDTListItemNext,
  kPDTListItemContinue
}

}
