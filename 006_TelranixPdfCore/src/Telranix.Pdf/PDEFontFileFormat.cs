/*
 * Declares no named values; default(PDEFontFileFormat) is simply 0.
 */
namespace Telranix.Pdf {

public enum PDEFontFileFormat {
}

}
