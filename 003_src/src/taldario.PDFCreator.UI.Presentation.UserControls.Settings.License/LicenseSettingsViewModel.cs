/*
 * View model holding one settable flag and raising no change notifications.
 */
namespace taldario.PDFCreator.UI.Presentation.UserControls.Settings.License
{
    public class LicenseSettingsViewModel
    {
        public bool ShareLicenseForAllUsersEnabled { get; set; }
    }
}
