/*
 * Lists ZUGFeRD profiles. EN16931 aliases Comfort at 3, so Extended is 4 and XRechnung is 5.
 */
namespace Telranix.Pdf {

public enum ZUGFeRDProfile {
  kZUGFeRDProfile_Minimum,
  kZUGFeRDProfile_BasicWL,
  kZUGFeRDProfile_Basic,
  kZUGFeRDProfile_Comfort,
  kZUGFeRDProfile_EN16931 = kZUGFeRDProfile_Comfort,
  kZUGFeRDProfile_Extended,
  kZUGFeRDProfile_XRechnung
}

}
