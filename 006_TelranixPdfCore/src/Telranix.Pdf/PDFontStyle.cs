/*
 * The only named value is Normal, which is 0 and therefore also the default.
 */
namespace Telranix.Pdf {

public enum PDFontStyle {
  Normal
}

}
