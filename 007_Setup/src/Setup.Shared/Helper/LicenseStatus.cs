/*
 * Carries the outcome of a license check for display and maps an activation result onto it. It
 * also defines the factory that hands out the online checker and the offline activator.
 * LicenseStatusHelper turns the Optional Option<Activation, LicenseError> into a LicenseStatus
 * with a translated message. The empty builder returns null from both factory methods.
 */
using Optional;
using taldario.LicenseValidator;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;
using taldario.PDFCreator.Setup.GUI.Controls;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public class LicenseStatus
    {
        /// <summary>
        /// ActivationMethod defaults to its enum default and HyperLink to null. LicenseKey and
        /// Campaign stay settable so they can be added after construction, as
        /// DetermineLicenseStatus does with the key.
        /// </summary>
        public LicenseStatus(bool licenseIsValid, string statusString, ActivationMethod activationMethod = default, HyperLink hyperLink = null)
        {
            LicenseIsValid = licenseIsValid;
            StatusString = statusString;
            ActivationMethod = activationMethod;
            HyperLink = hyperLink;
        }

        public bool LicenseIsValid { get; }
        public string StatusString { get; }
        public ActivationMethod ActivationMethod { get; }
        public HyperLink HyperLink { get; }
        public string LicenseKey { get; set; }
        public string Campaign { get; set; }
    }

    public interface ILicenseStatusHelper
    {
        LicenseStatus DetermineLicenseStatus(Option<Activation, LicenseError> activation, ActivationTranslation translation);
    }

    public class LicenseStatusHelper : ILicenseStatusHelper
    {
        public LicenseStatus DetermineLicenseStatus(Option<Activation, LicenseError> activation, ActivationTranslation translation)
        {
            // Match runs exactly one branch. A present activation yields a valid status carrying
            // its key, and an error yields an invalid status whose message depends on the error.
            return activation.Match(
                a => new LicenseStatus(true, translation.LicenseIsValid) { LicenseKey = a.Key },
                error => new LicenseStatus(false, error == LicenseError.InvalidLicenseKey ? translation.InvalidLicenseKeySyntax : translation.LicenseKeyNotActivated));
        }
    }

    public interface ILicenseCheckerBuilder
    {
        ILicenseChecker GetLicenseChecker(ProxySettings proxySettings, string internalLicenseServerUrl);
        IOfflineActivator GetOfflineActivator();
    }

    public class LicenseCheckerBuilder : ILicenseCheckerBuilder
    {
        /// <summary>
        /// Both arguments are ignored by this implementation, and each call creates a new checker;
        /// GetOfflineActivator likewise creates a new activator each time.
        /// </summary>
        public ILicenseChecker GetLicenseChecker(ProxySettings proxySettings, string internalLicenseServerUrl) => new LicenseChecker();

        public IOfflineActivator GetOfflineActivator() => new OfflineActivator();
    }

    /// <summary>For editions without a licence: the start view skips the licence check when it gets this builder.</summary>
    public class EmptyLicenseCheckerBuilder : ILicenseCheckerBuilder
    {
        public ILicenseChecker GetLicenseChecker(ProxySettings proxySettings, string internalLicenseServerUrl) => null;

        public IOfflineActivator GetOfflineActivator() => null;
    }
}
