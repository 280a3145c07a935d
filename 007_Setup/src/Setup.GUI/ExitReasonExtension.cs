/*
 * Only ExitReason.Success counts as success, and every other value is a failure.
 */
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI
{
    public static class ExitReasonExtension
    {
        public static bool IsSuccess(this ExitReason exitReason)
        {
            return exitReason == ExitReason.Success;
        }
    }
}
