/*
 * Declares no members and implements the empty ILicenseExpirationReminderViewModel.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls
{
    public class LicenseExpirationReminderViewModel : ILicenseExpirationReminderViewModel
    {
    }
}
