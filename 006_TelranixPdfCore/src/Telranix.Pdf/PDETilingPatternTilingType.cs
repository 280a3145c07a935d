/*
 * Declares an int-backed enum with no named members, so its values come only from casts.
 */
namespace Telranix.Pdf {

public enum PDETilingPatternTilingType {
}

}
