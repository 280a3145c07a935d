/*
 * Two tests on the running Windows installation: terminal server and enterprise multi-session.
 */
namespace taldario.PDFCreator.Utilities.WindowsApi
{
    public interface ITerminalServerDetection
    {
        bool IsTerminalServer();

        bool IsWindowsEnterpriseMultiSession();
    }
}
