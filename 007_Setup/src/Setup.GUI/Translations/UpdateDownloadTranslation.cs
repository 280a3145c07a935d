/*
 * Holds the texts of the overlay that offers a newer setup and downloads it.
 * UpdateDownloadViewModel starts its cancel button as No and switches it to Cancel while a
 * download runs. After a failed download it shows DownloadFailed and puts the button back to No.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class UpdateDownloadTranslation : ITranslatable
    {
        /// <summary>
        /// The "\n" puts the retry question on its own line.
        /// </summary>
        public string DownloadFailed { get; private set; } = "The download failed.\nWould you like to try again?";

        public string WouldYouLikeToInstallOrDownload { get; private set; } = "Would you like to download and install the latest version?";

        public string UpdateHintLatestWindows { get; private set; } = "You are about to install an old version of PDFCreator which has not been tested on your " +
                                                                             "newer Windows version. We recommend downloading the latest PDFCreator version.";

        public string Downloading { get; private set; } = "Downloading setup...";

        /// <summary>
        /// The underscores mark the accelerator keys of the Yes, No and Cancel buttons.
        /// </summary>
        public string Yes { get; private set; } = "_Yes";

        public string No { get; private set; } = "_No";

        public string Cancel { get; private set; } = "_Cancel";

        /// <summary>
        /// This is the only text in this class with a public setter.
        /// </summary>
        public string NewerVersionIsAvailable { get; set; } = "A newer version of PDFCreator is available";

        public string Version { get; private set; } = "Version";

        public string IncompatibleChanges { get; private set; } = "Incompatible changes";

        public string Features { get; private set; } = "Features";

        public string Fixes { get; private set; } = "Fixes";

        public string MiscChanges { get; private set; } = "Other changes";
    }
}
