/*
 * Startup check that applies the Telranix licensing used by PDF processing. If Apply returns true
 * the check passes. Otherwise the licensing's own exit code becomes the process exit code and also
 * formats a translated error text, which the entry point shows in a message box.
 */
using taldario.PDFCreator.Conversion.Processing.PdfProcessingInterface;
using taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing;

namespace taldario.PDFCreator.Core.Startup.StartConditions
{
    public class TelranixLicensingStartUpCondition : IStartupCondition
    {
        private readonly ITelranixLicensing _telranixLicensing;
        private readonly ProgramTranslation _translation;

        public TelranixLicensingStartUpCondition(ITelranixLicensing telranixLicensing, ProgramTranslation translation)
        {
            _telranixLicensing = telranixLicensing;
            _translation = translation;
        }

        public StartupConditionResult Check()
        {
            if (_telranixLicensing.Apply())
                return StartupConditionResult.BuildSuccess();

            var exitCode = _telranixLicensing.ExitCode;
            return StartupConditionResult.BuildErrorWithMessage(exitCode, _translation.GetFormattedErrorWithLicensedComponentTranslation(exitCode));
        }
    }
}
