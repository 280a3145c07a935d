/*
 * Declares no named values; values can still be cast from integers.
 */
namespace Telranix.Pdf {

public enum PDELineJoin {
}

}
