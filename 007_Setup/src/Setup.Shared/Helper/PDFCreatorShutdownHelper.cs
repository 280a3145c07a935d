/*
 * Stops running instances of a known program, identified by its mutex name. MutexNames maps the
 * mutex to a process name. Every process with that name is first asked to close its main window
 * and is killed if it does not exit within the timeout.
 */
using System;
using System.Diagnostics;
using System.Linq;
using NLog;
using ProjectConstants;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface IPDFCreatorShutdownHelper
    {
        void StopHotStandby(TimeSpan timeout);
        void Shutdown(string mutexName, TimeSpan timeout);
    }

    /// <summary>Closes the program that holds a known mutex: first its window, then the process.</summary>
    public class PDFCreatorShutdownHelper : IPDFCreatorShutdownHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public void StopHotStandby(TimeSpan timeout)
        {
            Shutdown(MutexNames.PdfCreatorStandby.Mutex, timeout);
        }

        public void Shutdown(string mutexName, TimeSpan timeout)
        {
            // First throws InvalidOperationException when the name is not in KnownProgramMutex, so
            // only listed mutex names can be passed.
            var processName = MutexNames.KnownProgramMutex.First(m => m.Mutex == mutexName).ProcessName;
            foreach (var process in Process.GetProcessesByName(processName))
            {
                using (process)
                {
                    Logger.Info("Closing " + processName + " (" + process.Id + ")");
                    // CloseMainWindow returns false for a process without a main window, which
                    // goes straight to Kill. Each process can therefore take up to twice the
                    // timeout.
                    if (process.CloseMainWindow() && process.WaitForExit(timeout))
                        continue;
                    process.Kill();
                    process.WaitForExit(timeout);
                }
            }
        }
    }
}
