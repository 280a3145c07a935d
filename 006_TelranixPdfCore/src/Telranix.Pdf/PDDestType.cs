/*
 * Declares no named members, so values arise only from int casts.
 */
namespace Telranix.Pdf {

public enum PDDestType {
}

}
