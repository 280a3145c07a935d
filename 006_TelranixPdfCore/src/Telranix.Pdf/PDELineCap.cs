/*
 * Enum without named members; its default is 0.
 */
namespace Telranix.Pdf {

public enum PDELineCap {
}

}
