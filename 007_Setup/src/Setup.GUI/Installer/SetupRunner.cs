/*
 * Runs the MSI installation and turns its outcome into an InstallResult. InitSetup must be called
 * first, because it sets the package path next to the application and the log path in the temp
 * folder that RunInstall puts on the command line. RunInstall reports one action name and a
 * progress of 0 of 1, waits for msiexec to exit, reports 1 of 1 and maps the exit code. A start
 * that fails is mapped from its Win32 error code through the same table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using NLog;
using ProjectConstants;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.Installer
{
    public class InstallResult
    {
        public InstallResult(int exitCode, ExitReason exitReason, ExitStatus exitStatus)
        {
            ExitCode = exitCode;
            ExitReason = exitReason;
            ExitStatus = exitStatus;
        }

        public int ExitCode { get; }
        public ExitReason ExitReason { get; }
        public ExitStatus ExitStatus { get; }

        /// <summary>
        /// Only the three success codes give ExitReason.Success, so 3010 (reboot required) counts
        /// as success. Every other code is InternalError, with ExitStatus telling a user cancel, a
        /// declined UAC prompt, missing privileges or a generic error.
        /// </summary>
        public static InstallResult FromMsiExitCode(int exitCode)
        {
            switch (exitCode)
            {
                case 0: // ERROR_SUCCESS
                case 1641: // ERROR_SUCCESS_REBOOT_INITIATED
                case 3010: // ERROR_SUCCESS_REBOOT_REQUIRED
                    return new InstallResult(exitCode, ExitReason.Success, ExitStatus.Success);
                case 1602: // ERROR_INSTALL_USEREXIT
                    return new InstallResult(exitCode, ExitReason.InternalError, ExitStatus.Cancel);
                case 1223: // ERROR_CANCELLED (UAC prompt)
                    return new InstallResult(exitCode, ExitReason.InternalError, ExitStatus.UserCancelledUAC);
                case 1625: // ERROR_INSTALL_PACKAGE_REJECTED
                    return new InstallResult(exitCode, ExitReason.InternalError, ExitStatus.MissingPrivilegesToInstall);
                default:
                    return new InstallResult(exitCode, ExitReason.InternalError, ExitStatus.Error);
            }
        }
    }

    public class InstallProgressEventArgs : EventArgs
    {
        public InstallProgressEventArgs(int current, int total)
        {
            Current = current;
            Total = total;
        }

        public int Current { get; }
        public int Total { get; }
    }

    public interface ISetupRunner
    {
        event EventHandler<string> CurrentActionChanged;
        event EventHandler<InstallProgressEventArgs> ProgressPercentageChanged;
        string VersionString { get; }
        string LogFile { get; }
        void InitSetup();
        Task<InstallResult> RunInstall(UserInput userInput);
    }

    /// <summary>Installs PDFCreator.msi from the setup's folder with msiexec (elevated, without its own UI).</summary>
    public class SetupRunner : ISetupRunner
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private string _msiFile;

        public event EventHandler<string> CurrentActionChanged;
        public event EventHandler<InstallProgressEventArgs> ProgressPercentageChanged;

        /// <summary>
        /// Null when the assembly name carries no version.
        /// </summary>
        public string VersionString => typeof(SetupRunner).Assembly.GetName().Version?.ToString();

        public string LogFile { get; private set; }

        public void InitSetup()
        {
            _msiFile = Path.Combine(AppContext.BaseDirectory, "PDFCreator.msi");
            LogFile = Path.Combine(Path.GetTempPath(), "PDFCreator-Setup-msi.log");
        }

        public async Task<InstallResult> RunInstall(UserInput userInput)
        {
            // /norestart keeps msiexec from restarting the machine, /l*v writes the full verbose
            // log to LogFile, and the properties from BuildProperties come last.
            var arguments = $"/i \"{_msiFile}\" /qn /norestart /l*v \"{LogFile}\" {BuildProperties(userInput)}";
            Logger.Info("Installing " + _msiFile + ", log: " + LogFile);
            CurrentActionChanged?.Invoke(this, Path.GetFileName(_msiFile));
            // Progress has only a start and an end, 0 of 1 here and 1 of 1 after exit, since
            // nothing is read from msiexec while it runs.
            ProgressPercentageChanged?.Invoke(this, new InstallProgressEventArgs(0, 1));
            try
            {
                // The runas verb takes effect only with UseShellExecute set to true; the wait
                // below has no timeout or cancellation.
                using var process = Process.Start(new ProcessStartInfo("msiexec.exe", arguments) { UseShellExecute = true, Verb = "runas" });
                await process.WaitForExitAsync();
                ProgressPercentageChanged?.Invoke(this, new InstallProgressEventArgs(1, 1));
                Logger.Info("msiexec exit code: " + process.ExitCode);
                return InstallResult.FromMsiExitCode(process.ExitCode);
            }
            catch (Win32Exception ex)
            {
                Logger.Error(ex, "msiexec could not be started");
                // Declining the UAC prompt makes the start fail with error 1223, which maps to
                // UserCancelledUAC.
                return InstallResult.FromMsiExitCode(ex.NativeErrorCode);
            }
        }

        /// <summary>
        /// ADDLOCAL always starts with PDFCreator and appends each selected optional feature's
        /// name, comma-separated; with both options selected, PdfArchitect's name follows first,
        /// then Images2PDF's. Booleans become 1 or 0 through Flag, so a selected desktop shortcut
        /// gives DESKTOPSHORTCUT=1. INSTALLDIR and the service credentials are quoted so values
        /// with spaces stay one argument; LANGUAGE is not quoted.
        /// </summary>
        private static string BuildProperties(UserInput userInput)
        {
            var features = "PDFCreator";
            if (userInput.PdfArchitectIsSelected)
                features += "," + FeatureConstants.PdfArchitect.Name;
            if (userInput.Images2PdfIsSelected)
                features += "," + FeatureConstants.Images2PDF.Name;

            return $"ADDLOCAL={features} INSTALLDIR=\"{userInput.InstallDirectory}\" LANGUAGE={userInput.LanguageIso2LetterCode} "
                   + $"DESKTOPSHORTCUT={Flag(userInput.DesktopShortcutIsSelected)} DISABLECONTEXTMENU={Flag(userInput.DisableContextMenu)} "
                   + $"DISABLESTARTMENU={Flag(userInput.DisableStartMenu)} DEFERLICENSINGSERVICESTART={Flag(userInput.DeferLicensingServiceStart)} "
                   + $"SERVICEUSERNAME=\"{userInput.ServiceUsername}\" SERVICEPASSWORD=\"{userInput.ServicePassword}\"";
        }

        private static int Flag(bool value) => value ? 1 : 0;
    }
}
