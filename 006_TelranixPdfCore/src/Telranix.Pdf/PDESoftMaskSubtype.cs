/*
 * Declares no members; values exist only through integer casts.
 */
namespace Telranix.Pdf {

public enum PDESoftMaskSubtype {
}

}
