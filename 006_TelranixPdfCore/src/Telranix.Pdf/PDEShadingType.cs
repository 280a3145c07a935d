/*
 * Enum declaring no named values; default(PDEShadingType) is 0.
 */
namespace Telranix.Pdf {

public enum PDEShadingType {
}

}
