/*
 * Holds the texts of the service configuration view. The abstract base keeps the shared texts,
 * such as the user requirements list and logon error messages. It leaves the page title, user
 * label and intro to two subclasses: one for the terminal server licensing service and one for
 * PDFCreator Server. UnknownError puts a numeric error code into a private template.
 */
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public abstract class ServiceConfigViewTranslation : ITranslatable
    {
        /// <summary>
        /// UnknownError(5) returns "The setup was unable to logon this user as a service with error
        /// code 5".
        /// </summary>
        public string UnknownError(int error)
        {
            return string.Format(UnknownErrorUnformatted, error);
        }

        /// <summary>
        /// The underscore before N sets the accelerator key of the Next button.
        /// </summary>
        [Context("ButtonText")]
        [TranslatorComment("Text for the button that completes the service configuration. Please use _n as accelerator key.")]
        public string Next { get; protected set; } = "_Next";

        public string MakeSureRightToService { get; protected set; } = "Please make sure that this account has the right to log on as a service.";

        public string SetPasswordLabel { get; protected set; } = "Enter the password for the user configured above";

        public string UseLocalSystemCheckboxText { get; protected set; } = "Run the service as local system";

        public string LogonFailedMessage { get; protected set; } = "Incorrect username or password";

        public string NoServiceUserErrorMessage { get; protected set; } = "The user doesn't have the permission to run services";

        private string UnknownErrorUnformatted { get; set; } = "The setup was unable to logon this user as a service with error code {0}";

        public string PleaseSelectUser { get; set; } = "Please select a user to run the service";

        public string UserRequirementsLabel { get; protected set; } = "The user running the service must meet to the following requirements:";

        /// <summary>
        /// These four texts list the requirements that UserRequirementsLabel introduces. The
        /// doubled backslashes are C# escapes, so the displayed paths contain single backslashes.
        /// </summary>
        public string ContactLicenseServer { get; protected set; } = "Permission to contact 'license.vendor.example'";

        public string WriteToHKLM { get; protected set; } = "Write permission to 'HKLM\\SOFTWARE\\taldario'";

        public string WriteAccessToTemp { get; protected set; } = "Write permission to '%windir%\\Temp'";

        public string WriteAccessToOutput { get; protected set; } = "Write permission to any output folder or possible share";

        /// <summary>
        /// These three have no default here. Each subclass below overrides all three with its own
        /// English text.
        /// </summary>
        public abstract string ServiceConfigPage { get; protected set; }
        public abstract string SelectUserLabel { get; protected set; }
        public abstract string ServiceConfigIntro { get; protected set; }
    }

    /// <summary>
    /// Variant for the licensing service used by the terminal server edition.
    /// </summary>
    public class ServiceConfigViewTranslationTerminalServer : ServiceConfigViewTranslation
    {
        public override string ServiceConfigPage { get; protected set; } = "License service configuration";
        public override string SelectUserLabel { get; protected set; } = "Select the user for running the PDFCreator licensing service";
        public override string ServiceConfigIntro { get; protected set; }
            = "The PDFCreator licensing service is required to regularly update and renew the activation for all users.";
    }

    /// <summary>
    /// Variant for the service that runs PDFCreator Server.
    /// </summary>
    public class ServiceConfigViewTranslationServer : ServiceConfigViewTranslation
    {
        public override string ServiceConfigPage { get; protected set; } = "PDFCreator Server service configuration";
        public override string SelectUserLabel { get; protected set; } = "Select the user for running the PDFCreator Server service";
        public override string ServiceConfigIntro { get; protected set; } = "The service is required to run PDFCreator Server and renew the activation.";
    }
}
