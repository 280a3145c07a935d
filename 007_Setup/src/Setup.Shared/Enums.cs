/*
 * Enumerations shared across the setup code: exit reasons and exit statuses, the wizard's workflow
 * steps, how silently setup runs, the product edition, and the choices for offering PDF Architect.
 */
namespace taldario.PDFCreator.Setup.Shared
{
    public enum ExitReason
    {
        /// <summary>
        /// Success is fixed at 0 and the others count on from it, so InternalError is 1 and
        /// LicenseInvalid is 3.
        /// </summary>
        Success = 0,
        InternalError,
        UninstallingOldVersionError,
        LicenseInvalid
    }

    public enum ExitStatus
    {
        Success,
        Cancel,
        ChecksSuccessful,
        UserCancelledUAC,
        MissingPrivilegesToInstall,
        Error
    }

    public enum WorkflowStep
    {
        None,
        TrialExpired,
        CheckForRunningApps,
        Start,
        OfflineActivation,
        ArchitectBusiness,
        ArchitectSecondChance,
        ServiceConfig,
        Progress,
        Final,
        Error
    }

    public enum SetupMode
    {
        Interactive,
        Silent,
        VerySilent
    }

    public enum SetupType
    {
        Interactive
    }

    public enum Edition
    {
        Free,
        Professional,
        TerminalServer,
        Server
    }

    public enum PdfArchitectOfferOptions
    {
        Never,
        IfPDFCreatorIsInstalled,
        Override,
        /// <summary>
        /// No has the same value as Never (0), so the two compare equal.
        /// </summary>
        No = Never
    }

    public enum PdfArchitectSecondChance
    {
        NotShown,
        Accepted,
        Declined
    }
}
