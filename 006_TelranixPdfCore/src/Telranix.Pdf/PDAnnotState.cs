/*
 * Annotation state enum whose only named value, Normal, is 0.
 */
namespace Telranix.Pdf {

public enum PDAnnotState {
  Normal
}

}
