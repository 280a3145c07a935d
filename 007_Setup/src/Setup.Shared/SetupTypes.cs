/*
 * Small shared types: a source for the default install path, proxy address and credentials, and
 * Win32 logon error codes.
 */
namespace taldario.PDFCreator.Setup.Shared
{
    public interface IDefaultInstallPathProvider
    {
        string GetPath();
    }

    public class ProxySettings
    {
        public string ProxyAddress { get; set; }
        public string ProxyUsername { get; set; }
        public string ProxyPassword { get; set; }
    }

    public static class ErrorCodes
    {
        /// <summary>
        /// Win32 codes for a wrong user name or password and for a logon type the account is not
        /// granted.
        /// </summary>
        public const int ERROR_LOGON_FAILURE = 1326;
        public const int ERROR_LOGON_TYPE_NOT_GRANTED = 1385;
    }
}
