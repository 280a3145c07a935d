/*
 * Interface with no members; LicenseExpirationReminderViewModel is declared as implementing it.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls
{
    public interface ILicenseExpirationReminderViewModel
    {
    }
}
