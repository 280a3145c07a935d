/*
 * Startup check that the saved licence key activates. A saved key is passed to ActivateWithKey; a
 * missing key becomes the InvalidLicenseKey error without any call. A successful activation is
 * saved and the check passes. Any error, whatever its kind, shows the licence-invalid interaction
 * and fails with exit code 2 and no message.
 */
using Optional;
using taldario.LicenseValidator.Interface;
using taldario.LicenseValidator.Interface.Data;
using taldario.Obsidian;
using taldario.PDFCreator.UI.Interactions;

namespace taldario.PDFCreator.Core.Startup.StartConditions
{
    /// <summary>
    ///     The saved licence key must activate with the licence server.
    /// </summary>
    public class LicenseCondition : IStartupCondition
    {
        private readonly ILicenseChecker _licenseChecker;
        private readonly IInteractionInvoker _interactionInvoker;

        public LicenseCondition(ILicenseChecker licenseChecker, IInteractionInvoker interactionInvoker)
        {
            _licenseChecker = licenseChecker;
            _interactionInvoker = interactionInvoker;
        }

        public StartupConditionResult Check()
        {
            var activation = _licenseChecker.GetSavedLicenseKey()
                .Match(_licenseChecker.ActivateWithKey, () => Option.None<Activation, LicenseError>(LicenseError.InvalidLicenseKey));

            return activation.Match(a =>
            {
                // The activation is saved before success is returned, so it is stored before later
                // conditions, actions or the shell run.
                _licenseChecker.SaveActivation(a);
                return StartupConditionResult.BuildSuccess();
            }, error =>
            {
                _interactionInvoker.Invoke(new LicenseInvalidInteraction());
                return StartupConditionResult.BuildErrorWithoutMessage((int)ExitCode.LicenseInvalid);
            });
        }
    }
}
