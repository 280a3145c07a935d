/*
 * Enum with no declared members; its default value is 0.
 */
namespace Telranix.Pdf {

public enum PDEBlendMode {
}

}
