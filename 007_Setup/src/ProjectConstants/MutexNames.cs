/*
 * Describes the named mutexes the setup knows about, each with the display name and process name
 * to show for it. The two program mutexes share display and process names. The Windows Installer
 * mutex uses the Global namespace, so it is visible across sessions. Both lists build a new array
 * on each access, and one of them leaves out the installer mutex.
 */
using System.Collections.Generic;

namespace ProjectConstants
{
    public class MutexName
    {
        public MutexName(string mutex, string displayName, string processName)
        {
            Mutex = mutex;
            DisplayName = displayName;
            ProcessName = processName;
        }

        public string Mutex { get; }
        public string DisplayName { get; }
        public string ProcessName { get; }
    }

    public static class MutexNames
    {
        public static readonly MutexName PdfCreator = new MutexName("PDFCreator-taldario-Main", "PDFCreator", "PDFCreator");
        public static readonly MutexName PdfCreatorStandby = new MutexName("PDFCreator-taldario-Standby", "PDFCreator", "PDFCreator");
        public static readonly MutexName Msi = new MutexName(@"Global\_MSIExecute", "Windows Installer", "msiexec");

        public static IEnumerable<MutexName> KnownProgramMutexWithoutMsi => new[] { PdfCreator, PdfCreatorStandby };

        public static IEnumerable<MutexName> KnownProgramMutex => new[] { PdfCreator, PdfCreatorStandby, Msi };
    }
}
