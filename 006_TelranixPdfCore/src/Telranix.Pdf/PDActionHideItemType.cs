/*
 * Declares no named values; a value can still be cast from any int.
 */
namespace Telranix.Pdf {

public enum PDActionHideItemType {
}

}
