/*
 * Holds the mutable progress and outcome of one setup run, carried in the workflow context, and
 * classifies its ExitStatus as success or failure.
 */
using taldario.PDFCreator.Setup.Shared;

namespace taldario.PDFCreator.Setup.GUI
{
    public class SetupStatus
    {
        public bool IsUpdate { get; set; }
        
        public WorkflowStep CurrentStep { get; set; }
        public bool IsCompleted { get; set; }
        public ExitStatus ExitStatus { get; set; }
        public ExitReason ExitReason { get; set; }
        public int MsiExitCode { get; set; }

    }

    public static class SetupStatusShowErrorViewExtension
    {
        /// <summary>
        /// Only the three listed failure statuses return false. ChecksSuccessful, Success and any
        /// other value, through default, return true.
        /// </summary>
        public static bool InstalledSuccessfully(this SetupStatus setupStatus)
        {
            switch (setupStatus.ExitStatus)
            {
                case ExitStatus.UserCancelledUAC:
                case ExitStatus.MissingPrivilegesToInstall:
                case ExitStatus.Error:
                    return false;
                case ExitStatus.ChecksSuccessful:
                case ExitStatus.Success:
                default:
                    return true;
            }
        }
    }
}
