/*
 * Declares no members of its own and implements IUpdateHelper.
 */
namespace taldario.PDFCreator.Core.Services.Update
{
    public class UpdateHelper : IUpdateHelper
    {
    }
}
