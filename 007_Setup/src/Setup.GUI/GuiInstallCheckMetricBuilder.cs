/*
 * Assembles the install-check metric for a GUI setup run. It starts from the base class's
 * machine-level metric and then adds the user's choices, the setup status, the duration, the
 * version and PDF Architect data. All of this runs in one try block: on any exception it logs the
 * error and returns whatever metric exists at that point. That is either the empty placeholder or
 * a partly filled base metric, so callers never receive null. Blocked-environment handling runs
 * after every field is set, and the finished metric is then logged.
 */
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using System;
using System.Collections.Generic;

namespace taldario.PDFCreator.Setup.GUI
{
    public class GuiInstallCheckMetricBuilder : InstallCheckMetricBuilderBase, IGuiInstallCheckMetricBuilder
    {
        private readonly ICurrentVersionHelper _currentVersionHelper;

        public GuiInstallCheckMetricBuilder(IMachineInfoHelper machineInfoHelper, IDomainDetector domainDetector,
            ITerminalServerDetection terminalServerDetection, IArchitectureHelper architectureHelper,
            IInstallIdGenerator installIdGenerator, ICurrentVersionHelper currentVersionHelper, IBlockedInEnvironmentHelper blockedInEnvironmentHelper)
            : base(machineInfoHelper, domainDetector, terminalServerDetection, architectureHelper,
                installIdGenerator, blockedInEnvironmentHelper)
        {
            _currentVersionHelper = currentVersionHelper;
        }

        public InstallCheckMetric Build(UserInput userInput, SetupStatus setupStatus, DateTime startTime,
            Version alreadyInstalledPdfArchitectVersion, IEditionProperties editionProperties, string campaign)
        {
            // This placeholder is what gets returned if BuildInstallCheckMetricBase throws before
            // replacing it.
            var metric = new InstallCheckMetric();

            try
            {
                Logger.Debug("Build InstallCheckMetric from GUI Data");
                // Replaces the placeholder, and the assignments below are added on top of the
                // machine data.
                metric = BuildInstallCheckMetricBase();

                metric.AdditionalComponents = GetSetupComponents(userInput);
                metric.AdvancedSettingsOpened = userInput.UserOpenedAdvancedSettings;
                metric.Campaign = campaign;
                metric.DeferredLicenseCheck = userInput.DeferLicenseCheck;
                // Measured from the start time the runner captured at initialization up to now.
                metric.Duration = CalculateDuration(startTime);
                metric.ExitReason = setupStatus.ExitReason;
                metric.ExitStatus = setupStatus.ExitStatus;
                metric.ExitWorkflowStep = setupStatus.CurrentStep;
                metric.IsUpdate = setupStatus.IsUpdate;
                metric.LanguageIso2LetterCode = userInput.LanguageIso2LetterCode;
                metric.PdfArchitectInstalledVersion = alreadyInstalledPdfArchitectVersion;
                // A major version of 10 or higher counts as latest, so 9.x or 0.0 gives false. A
                // null version throws here, and the catch then returns the metric without the
                // remaining fields.
                metric.PdfArchitectLatestAlreadyInstalled = alreadyInstalledPdfArchitectVersion.Major >= 10;
                metric.PdfArchitectSecondChance = userInput.PdfArchitectSecondChanceSelection;
                metric.PdfArchitectUnselected = !userInput.PdfArchitectIsSelected;
                metric.Product = BaseGetProductString(editionProperties.InstallCheckProductID);
                metric.SetupMode = userInput.SetupMode;
                // Always Interactive for this builder, independent of SetupMode, which may be
                // Silent or VerySilent.
                metric.SetupType = SetupType.Interactive;
                metric.Version = _currentVersionHelper.GetApplicationVersion();
                metric.RequestedQuote = userInput.RequestedQuote;
                metric.RequestedMoreInfo = userInput.RequestedMoreInfo;
                metric.RequestedPurchase = userInput.RequestedPurchase;
                metric.RequestedTrial = userInput.RequestedTrial;
                metric.DownloadRequiredEdition = userInput.DownloadRequiredEdition;
                metric.InstallRequiredEdition = userInput.InstallRequiredEdition;

                // Placed after all assignments, so it receives the metric with its final field
                // values together with the edition.
                ConsiderBlockedEnvironmentConditions(editionProperties.PDFCreatorEdition, metric);

                LogInstallCheckMetric(metric);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, "Exception while creating install check metric");
            }

            return metric;
        }

        /// <summary>
        /// Rounds up to whole seconds: 2.1 s gives 3, and a future start time giving -0.5 s becomes
        /// 0. The catch returns 0 when the second count overflows Int32.
        /// </summary>
        private int CalculateDuration(DateTime startTime)
        {
            try
            {
                var duration = DateTime.Now - startTime;
                return Convert.ToInt32(Math.Ceiling(duration.TotalSeconds));
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds names in a fixed order, PdfArchitect before Images2PDF, and returns an empty list
        /// when neither is selected.
        /// </summary>
        private List<string> GetSetupComponents(UserInput userInput)
        {
            // list of selected components
            var components = new List<string>();

            if (userInput.PdfArchitectIsSelected)
                components.Add(ProjectConstants.FeatureConstants.PdfArchitect.Name);
            if (userInput.Images2PdfIsSelected)
                components.Add(ProjectConstants.FeatureConstants.Images2PDF.Name);

            return components;
        }
    }
}
