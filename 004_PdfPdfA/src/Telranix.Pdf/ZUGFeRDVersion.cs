/*
 * Lists the three ZUGFeRD versions, numbered 0 to 2.
 */
namespace Telranix.Pdf {

public enum ZUGFeRDVersion {
  kZUGFeRDVersion_ZF1p0,
  kZUGFeRDVersion_ZF2p0,
  kZUGFeRDVersion_FX1p0
}

}
