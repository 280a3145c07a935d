/*
 * An enum with no named members; values come only from casts.
 */
namespace Telranix.Pdf {

public enum PDEFontSubtype {
}

}
