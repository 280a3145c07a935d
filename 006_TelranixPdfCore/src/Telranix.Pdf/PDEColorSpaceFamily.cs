/*
 * No named members; any value comes from casting an integer.
 */
namespace Telranix.Pdf {

public enum PDEColorSpaceFamily {
}

}
