/*
 * Class with no members, so an instance carries no data.
 */
namespace taldario.PDFCreator.UI.Interactions
{
    public class BlockedInEnvironmentInteraction
    {
    }
}
