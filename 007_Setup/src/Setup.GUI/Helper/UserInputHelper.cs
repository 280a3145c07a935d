/*
 * Builds the setup's starting choices and trims them to what the edition offers.
 * GenerateDefaultUserInput takes the install folder from the path provider and the language from
 * the current UI culture. It also selects the desktop shortcut and both optional components.
 * ApplyRestrictions only turns selections off or sets the context-menu flag, so running it after
 * other changes to the input still enforces the edition's limits.
 */
using System.Globalization;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public interface IUserInputHelper
    {
        UserInput GenerateDefaultUserInput();
        void ApplyRestrictions(UserInput userInput);
    }

    public class UserInputHelper : IUserInputHelper
    {
        private readonly IEditionProperties _editionProperties;
        private readonly IDefaultInstallPathProvider _defaultInstallPathProvider;

        public UserInputHelper(IEditionProperties editionProperties, IDefaultInstallPathProvider defaultInstallPathProvider)
        {
            _editionProperties = editionProperties;
            _defaultInstallPathProvider = defaultInstallPathProvider;
        }

        public UserInput GenerateDefaultUserInput()
        {
            return new UserInput
            {
                InstallDirectory = _defaultInstallPathProvider.GetPath(),
                LanguageIso2LetterCode = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
                DesktopShortcutIsSelected = true,
                PdfArchitectIsSelected = true,
                Images2PdfIsSelected = true
            };
        }

        /// <summary>Components and options the edition does not offer are switched off, whatever the command line said.</summary>
        public void ApplyRestrictions(UserInput userInput)
        {
            // Only the Never option clears the selection; any other offer setting leaves the
            // user's choice as it is.
            if (_editionProperties.OfferPdfArchitect == PdfArchitectOfferOptions.Never)
                userInput.PdfArchitectIsSelected = false;
            if (!_editionProperties.OfferImages2Pdf)
                userInput.Images2PdfIsSelected = false;
            // DisableContextMenu is a negative flag, so the restriction sets it to true.
            if (!_editionProperties.WindowsExplorerIntegration)
                userInput.DisableContextMenu = true;
        }
    }
}
