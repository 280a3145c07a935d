/*
 * Lists escapement modes; ChangeEscapement sends each member's integer value to native code.
 */
namespace Telranix.Pdf {

public enum PDTEscapement {
  kPDTEscapementNone,
  kPDTEscapementSubscript,
  kPDTEscapementSuperscript
}

}
