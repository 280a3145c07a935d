namespace Telranix.Pdf {

/// <summary>
/// Has no named members. Any value arrives by cast and prints as its number.
/// </summary>
public enum SigRevocationStatus {
}

}
