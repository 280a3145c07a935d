/*
 * No named members are declared; the default value is 0.
 */
namespace Telranix.Pdf {

public enum PDEPatternType {
}

}
