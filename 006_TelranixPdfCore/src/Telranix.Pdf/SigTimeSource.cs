namespace Telranix.Pdf {

/// <summary>
/// Without named members, values arrive only by cast and print as numbers.
/// </summary>
public enum SigTimeSource {
}

}
