/*
 * Declares an empty interface; any class can implement it without adding members.
 */
namespace taldario.PDFCreator.Core.Services.Update
{
    public interface IUpdateHelper
    {
    }
}
