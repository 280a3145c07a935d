/*
 * Each member's value equals the number in its name, so (int)PDRotate.Rotate90 is 90.
 */
namespace Telranix.Pdf {

public enum PDRotate {
  Rotate0 = 0,
  Rotate90 = 90,
  Rotate180 = 180,
  Rotate270 = 270
}

}
