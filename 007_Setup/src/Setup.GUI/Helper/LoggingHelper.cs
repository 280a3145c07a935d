/*
 * Setup logging. InitLogging replaces the NLog configuration with a single file target in the temp
 * folder that records Debug through Fatal. At the end of setup, CopyLogFilesToFolder records the
 * exit reason. If the user gave a log file, it copies the setup log to that path and the second
 * log into the same folder under its own file name.
 */
using System;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public interface ILoggingHelper
    {
        void InitLogging();
        void CopyLogFilesToFolder(UserInput userInput, ExitReason exitReason, string logFile);
    }

    /// <summary>The setup logs to the temp folder; with /LogFile=path its log goes to that path and the MSI log beside it.</summary>
    public class LoggingHelper : ILoggingHelper
    {
        private static readonly string SetupLogFile = Path.Combine(Path.GetTempPath(), "PDFCreator-Setup.log");
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public void InitLogging()
        {
            var config = new LoggingConfiguration();
            config.AddRule(LogLevel.Debug, LogLevel.Fatal, new FileTarget("setup") { FileName = SetupLogFile });
            LogManager.Configuration = config;
        }

        public void CopyLogFilesToFolder(UserInput userInput, ExitReason exitReason, string logFile)
        {
            // Logged before the copy, so the exit reason ends up inside the copied file.
            Logger.Info("Setup finished: " + exitReason);
            if (string.IsNullOrEmpty(userInput.LogFile))
                return;

            try
            {
                // Flushes first, so buffered entries reach the temp file before it is copied;
                // existing target files are overwritten.
                LogManager.Flush();
                File.Copy(SetupLogFile, userInput.LogFile, true);
                if (File.Exists(logFile))
                    File.Copy(logFile, Path.Combine(Path.GetDirectoryName(Path.GetFullPath(userInput.LogFile)), Path.GetFileName(logFile)), true);
            }
            catch (Exception ex)
            {
                // Copy errors are only logged; if the first copy fails, the second is not
                // attempted.
                Logger.Warn(ex, "Could not copy the log files to " + userInput.LogFile);
            }
        }
    }
}
