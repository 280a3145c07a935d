/*
 * Supplies the translatable error message shown when a licensed component fails, with the numeric
 * error code inserted at {0}.
 */
using Translatable;

namespace taldario.PDFCreator.Conversion.Processing.TelranixPdfProcessing
{
    public class ProgramTranslation : ITranslatable
    {
        public string GetFormattedErrorWithLicensedComponentTranslation(int errorCode)
        {
            return string.Format(ErrorWithLicensedComponent, errorCode);
        }

        private string ErrorWithLicensedComponent { get; set; } = "There was an error with a component licensed by taldario.\n" +
                                                                  "Please reinstall PDFCreator. (Error {0})";
    }
}
