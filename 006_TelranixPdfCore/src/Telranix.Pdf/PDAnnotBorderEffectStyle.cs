/*
 * Enum without named members; only its default value 0 exists implicitly.
 */
namespace Telranix.Pdf {

public enum PDAnnotBorderEffectStyle {
}

}
