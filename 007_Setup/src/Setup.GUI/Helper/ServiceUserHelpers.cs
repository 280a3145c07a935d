/*
 * Two Win32 helpers for choosing a service account. DirectoryObjectPicker shows the credui
 * credential prompt with the local machine as target and reports whether the user confirmed it,
 * together with the typed name. ServiceLogonCheckHelper tries LogonUser with the service logon
 * type for a name and password and closes any token at once. It keeps the Win32 error of the last
 * attempted logon for GetLastWin32Error.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public class PickUserResult
    {
        public PickUserResult(bool success, string name)
        {
            Success = success;
            Name = name;
        }

        public bool Success { get; }
        public string Name { get; }
    }

    public interface IDirectoryObjectPicker
    {
        PickUserResult InvokePickUser();
    }

    /// <summary>Lets the user name a Windows account in the system's credential dialog (credui).</summary>
    public class DirectoryObjectPicker : IDirectoryObjectPicker
    {
        /// <summary>
        /// Flags: nothing is saved, certificates are not offered, and the typed name is completed
        /// to a full account name.
        /// </summary>
        private const int CREDUI_FLAGS_DO_NOT_PERSIST = 0x2, CREDUI_FLAGS_EXCLUDE_CERTIFICATES = 0x8, CREDUI_FLAGS_COMPLETE_USERNAME = 0x800;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct CREDUI_INFO
        {
            public int cbSize;
            public IntPtr hwndParent;
            public string pszMessageText;
            public string pszCaptionText;
            public IntPtr hbmBanner;
        }

        [DllImport("credui.dll", CharSet = CharSet.Unicode)]
        private static extern int CredUIPromptForCredentials(ref CREDUI_INFO info, string targetName, IntPtr reserved, int authError,
            StringBuilder userName, int maxUserName, StringBuilder password, int maxPassword, ref bool save, int flags);

        public PickUserResult InvokePickUser()
        {
            var info = new CREDUI_INFO { cbSize = Marshal.SizeOf<CREDUI_INFO>(), pszCaptionText = "PDFCreator" };
            // Each buffer's capacity is passed as its maximum length, so the dialog writes no more
            // than the buffer holds.
            var userName = new StringBuilder(514);
            var password = new StringBuilder(257);
            var save = false;
            // The machine name is passed as the target shown in the prompt.
            var result = CredUIPromptForCredentials(ref info, Environment.MachineName, IntPtr.Zero, 0, userName, userName.Capacity, password, password.Capacity,
                ref save, CREDUI_FLAGS_DO_NOT_PERSIST | CREDUI_FLAGS_EXCLUDE_CERTIFICATES | CREDUI_FLAGS_COMPLETE_USERNAME);
            // Zero means the user confirmed; cancelling returns a non-zero code and gives Success
            // false. Only the name is returned, and the typed password is dropped.
            return new PickUserResult(result == 0, userName.ToString());
        }
    }

    public interface IServiceLogonCheckHelper
    {
        bool CanLogon(string username, string password);
        int GetLastWin32Error();
    }

    /// <summary>Checks that an account may log on as a service (LogonUser with LOGON32_LOGON_SERVICE).</summary>
    public class ServiceLogonCheckHelper : IServiceLogonCheckHelper
    {
        private const int LOGON32_LOGON_SERVICE = 5, LOGON32_PROVIDER_DEFAULT = 0;
        /// <summary>
        /// Error code of the last LogonUser call, or 0 after a success.
        /// </summary>
        private int _lastWin32Error;

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern bool LogonUser(string username, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        public bool CanLogon(string username, string password)
        {
            // A blank name returns false without any call, and the stored error stays as the
            // previous call left it.
            if (string.IsNullOrWhiteSpace(username))
                return false;

            // Splits at the first backslash only: PC1\svc gives domain PC1 and user svc, a\b\c
            // gives a and b\c, and a name without a backslash uses the dot domain, the local
            // account database.
            var parts = username.Split('\\', 2);
            var success = parts.Length == 2
                ? LogonUser(parts[1], parts[0], password, LOGON32_LOGON_SERVICE, LOGON32_PROVIDER_DEFAULT, out var token)
                : LogonUser(username, ".", password, LOGON32_LOGON_SERVICE, LOGON32_PROVIDER_DEFAULT, out token);
            // Read right after LogonUser, because SetLastError is set and any later call could
            // overwrite the value.
            _lastWin32Error = success ? 0 : Marshal.GetLastWin32Error();
            // Only a successful logon returns a token that needs closing.
            if (success)
                CloseHandle(token);
            return success;
        }

        public int GetLastWin32Error() => _lastWin32Error;
    }
}
