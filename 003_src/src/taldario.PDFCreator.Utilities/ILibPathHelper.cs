/*
 * Empty interface for library path helpers; it declares no members.
 */
namespace taldario.PDFCreator.Utilities
{
    public interface ILibPathHelper
    {
    }
}
