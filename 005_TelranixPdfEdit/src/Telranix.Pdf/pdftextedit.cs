/*
 * Declares pdftextedit, a public class with only an empty parameterless constructor.
 */
namespace Telranix.Pdf
{
public class pdftextedit {
  public pdftextedit() {
  }
}
}
