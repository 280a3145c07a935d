/*
 * An enum with no named values; its default is 0.
 */
namespace Telranix.Pdf {

public enum PDETextAlign {
}

}
