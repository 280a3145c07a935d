/*
 * Only value Default, 0; the page-number stamper passes it when converting its color.
 */
namespace Telranix.Pdf {

public enum PDERenderingIntent {
  Default
}

}
