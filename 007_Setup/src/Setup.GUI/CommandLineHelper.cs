/*
 * Copies installer command-line switches onto a UserInput that the caller has already filled with
 * defaults. A CommandLineParser built from the raw args answers presence and value queries. Value
 * switches override a default only when they are given with a value, while flag switches overwrite
 * their field on every call. The setup mode and the component selection are resolved last by
 * private helpers. Evaluate has to run after defaults are generated and before anything reads the
 * final UserInput.
 */
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI
{
    public class CommandLineHelper : ICommandLineHelper
    {
        public void Evaluate(UserInput userInput, string[] args)
        {
            var clp = new CommandLineParser(args);

            // The three license-key switches are checked in this order, and each one that has a
            // value overwrites the one before. LicenseKey therefore wins over
            // PDFCreatorServerLicenseKey, which wins over PDFCreatorLicenseKey.
            if (clp.HasArgumentWithValue("PDFCreatorLicenseKey"))
                userInput.LicenseKey = clp.GetArgument("PDFCreatorLicenseKey");

            if (clp.HasArgumentWithValue("PDFCreatorServerLicenseKey"))
                userInput.LicenseKey = clp.GetArgument("PDFCreatorServerLicenseKey");

            if (clp.HasArgumentWithValue("LicenseKey"))
                userInput.LicenseKey = clp.GetArgument("LicenseKey");

            if (clp.HasArgumentWithValue("ProxyName"))
                userInput.ProxySettings.ProxyAddress = clp.GetArgument("ProxyName");

            if (clp.HasArgumentWithValue("ProxyUsername"))
                userInput.ProxySettings.ProxyUsername = clp.GetArgument("ProxyUsername");

            if (clp.HasArgumentWithValue("ProxyPassword"))
                userInput.ProxySettings.ProxyPassword = clp.GetArgument("ProxyPassword");

            if (clp.HasArgumentWithValue("Lang"))
                userInput.LanguageIso2LetterCode = clp.GetArgument("Lang");

            if (clp.HasArgumentWithValue("Dir"))
                userInput.InstallDirectory = clp.GetArgument("Dir");

            // Unlike the value switches, this always assigns: the shortcut is selected unless
            // NoIcons is present, whatever default came in.
            userInput.DesktopShortcutIsSelected = !clp.HasArgument("NoIcons");

            if (clp.HasArgumentWithValue("ServiceUsername"))
                userInput.ServiceUsername = clp.GetArgument("ServiceUsername");

            if (clp.HasArgumentWithValue("ServicePassword"))
                userInput.ServicePassword = clp.GetArgument("ServicePassword");

            // These flags also always assign, so an absent switch resets the field to false.
            userInput.DisableContextMenu = clp.HasArgument("DisableContextMenu");

            userInput.DisableStartMenu = clp.HasArgument("DisableStartMenu");

            if (clp.HasArgumentWithValue("InternalLicenseServerUrl"))
                userInput.InternalLicenseServerUrl = clp.GetArgument("InternalLicenseServerUrl");

            if (clp.HasArgumentWithValue("LogFile"))
                userInput.LogFile = clp.GetArgument("LogFile");

            userInput.SetupMode = DetermineSetupMode(clp);

            userInput.DeferLicenseCheck = clp.HasArgument("DeferLicenseCheck");
            userInput.DeferLicensingServiceStart = clp.HasArgument("DeferLicensingServiceStart");

            EvaluateComponents(clp, userInput);
        }

        /// <summary>
        /// Silent is tested before VerySilent, so passing both yields Silent, and passing neither
        /// yields Interactive.
        /// </summary>
        private SetupMode DetermineSetupMode(CommandLineParser clp)
        {
            if (clp.HasArgument("Silent"))
                return SetupMode.Silent;
            if (clp.HasArgument("VerySilent"))
                return SetupMode.VerySilent;
            return SetupMode.Interactive;
        }

        private void EvaluateComponents(CommandLineParser clp, UserInput userInput)
        {
            // Without a Components switch, both selections keep their defaults. With one, each
            // selection is set from a case-insensitive substring test on the whole value, not from
            // a split list, so a feature missing from the value is deselected.
            if (clp.HasArgumentWithValue("Components"))
            {
                var components = clp.GetArgument("Components");

                userInput.PdfArchitectIsSelected = components.IndexOf(ProjectConstants.FeatureConstants.PdfArchitect.Name, System.StringComparison.InvariantCultureIgnoreCase) >= 0;
                userInput.Images2PdfIsSelected = components.IndexOf(ProjectConstants.FeatureConstants.Images2PDF.Name, System.StringComparison.InvariantCultureIgnoreCase) >= 0;
            }
        }
    }
}
