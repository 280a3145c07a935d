/*
 * PDEUNKNOWN is 0, which is also the default, PDETEXT is 1 and PDECONTAINER is 2.
 */
namespace Telranix.Pdf {

public enum PDEElementType {
  PDEUNKNOWN,
  PDETEXT,
  PDECONTAINER
}

}
