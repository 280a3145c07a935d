/*
 * Implements ILibPathHelper with no members of its own.
 */
namespace taldario.PDFCreator.Utilities
{
    public class LibPathHelper : ILibPathHelper
    {
    }
}
