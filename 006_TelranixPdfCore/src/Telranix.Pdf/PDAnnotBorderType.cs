/*
 * No named values are declared; default(PDAnnotBorderType) is 0.
 */
namespace Telranix.Pdf {

public enum PDAnnotBorderType {
}

}
