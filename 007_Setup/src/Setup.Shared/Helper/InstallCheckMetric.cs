/*
 * Plain data object that describes one setup run. It holds the product and version, the machine
 * environment, the chosen mode and type, where and why the run ended, and which offers and license
 * actions the user took. InstallCheckMetricBuilderBase fills the machine fields, and
 * InstallCheckSender posts the whole object as JSON. The beacon sends only Product, Version,
 * ExitReason and ExitWorkflowStep.
 */
using System;
using System.Collections.Generic;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public class InstallCheckMetric
    {
        public string Product { get; set; }
        /// <summary>
        /// The beacon query writes this through its ToString, e.g. 5.1.2, and writes nothing for it
        /// when it is null.
        /// </summary>
        public Version Version { get; set; }
        public string InstallId { get; set; }
        public string OsVersion { get; set; }
        public string Architecture { get; set; }
        public bool IsInDomain { get; set; }
        public bool IsTerminalServer { get; set; }
        public bool BlockedInEnvironment { get; set; }
        public string Campaign { get; set; }
        public string LanguageIso2LetterCode { get; set; }
        public SetupMode SetupMode { get; set; }
        public SetupType SetupType { get; set; }
        public bool IsUpdate { get; set; }
        public int Duration { get; set; }
        public ExitReason ExitReason { get; set; }
        public ExitStatus ExitStatus { get; set; }
        public WorkflowStep ExitWorkflowStep { get; set; }
        /// <summary>
        /// Not initialised here, so it stays null until a builder assigns a list, and JSON
        /// serialisation then writes null.
        /// </summary>
        public List<string> AdditionalComponents { get; set; }
        public bool AdvancedSettingsOpened { get; set; }
        public bool DeferredLicenseCheck { get; set; }
        public Version PdfArchitectInstalledVersion { get; set; }
        public bool PdfArchitectLatestAlreadyInstalled { get; set; }
        public bool PdfArchitectUnselected { get; set; }
        public PdfArchitectSecondChance PdfArchitectSecondChance { get; set; }
        public bool RequestedQuote { get; set; }
        public bool RequestedMoreInfo { get; set; }
        public bool RequestedPurchase { get; set; }
        public bool RequestedTrial { get; set; }
        public bool DownloadRequiredEdition { get; set; }
        public bool InstallRequiredEdition { get; set; }
    }
}
