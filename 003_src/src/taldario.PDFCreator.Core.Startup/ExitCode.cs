/*
 * Process exit codes for startup failures; zero means success.
 */
namespace taldario.PDFCreator.Core.Startup
{
    public enum ExitCode
    {
        Ok = 0,
        BlockedInEnvironment = 1,
        LicenseInvalid = 2
    }
}
