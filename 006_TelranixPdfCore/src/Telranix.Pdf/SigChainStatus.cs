namespace Telranix.Pdf {

/// <summary>
/// Declares no named members, so values arrive only by cast and print as numbers.
/// </summary>
public enum SigChainStatus {
}

}
