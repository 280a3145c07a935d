/*
 * Runs the install check for GUI setups in two phases. InitializeInstallCheckData captures the
 * start time and the PDF Architect version present before installing, and writes the edition's
 * campaign to the registry. Run hands the base class's DoRunInstallCheck a factory that builds the
 * metric from the workflow context and that captured state. Calling Run without initializing first
 * leaves the start time at DateTime.MinValue and the version null.
 */
using NLog;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using System;

namespace taldario.PDFCreator.Setup.GUI
{
    public class GuiInstallCheckRunner : InstallCheckRunnerBase, IGuiInstallCheckRunner
    {
        private readonly IEditionProperties _editionProperties;
        /// <summary>
        /// Both fields are written only by InitializeInstallCheckData and then read by the metric
        /// factory inside Run.
        /// </summary>
        private DateTime _startTime;
        private Version _alreadyInstalledPdfArchitectVersion;
        private readonly IPDFCreatorRegistryHelper _pdfCreatorRegistryHelper;
        private readonly IPdfArchitectHelper _pdfArchitectHelper;
        private readonly IGuiInstallCheckMetricBuilder _guiInstallCheckMetricBuilder;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();

        public GuiInstallCheckRunner(IEditionProperties editionProperties,
            IPDFCreatorRegistryHelper pdfCreatorRegistryHelper,
            IPdfArchitectHelper pdfArchitectHelper,
            IGuiInstallCheckMetricBuilder guiInstallCheckMetricBuilder,
            IInstallCheckSender installCheckSender,
            IBeaconInstallCheckSender beaconInstallCheckSender)
            : base(installCheckSender, beaconInstallCheckSender)
        {
            _editionProperties = editionProperties;
            _pdfCreatorRegistryHelper = pdfCreatorRegistryHelper;
            _pdfArchitectHelper = pdfArchitectHelper;
            _guiInstallCheckMetricBuilder = guiInstallCheckMetricBuilder;
        }

        public void InitializeInstallCheckData()
        {
            _startTime = DateTime.Now;
            // Read before any installation step, so the metric reports the version that was
            // already present, not one this setup may add.
            _alreadyInstalledPdfArchitectVersion = _pdfArchitectHelper.GetInstalledPdfArchitectVersion();
            _pdfCreatorRegistryHelper.WriteCampaignIfNotEmpty(_editionProperties.Campaign);
        }

        public bool Run(SetupWorkflowContext context)
        {
            var setupStatus = context.SetupStatus;

            // The metric is built through a lambda that receives the campaign, so the base class
            // supplies the campaign and decides when to build. The lambda reads context at call
            // time, so it sees the final user input and status.
            return DoRunInstallCheck(_pdfCreatorRegistryHelper,
                campaign => _guiInstallCheckMetricBuilder.Build(context.UserInput, setupStatus, _startTime, _alreadyInstalledPdfArchitectVersion, _editionProperties, campaign),
                context.UserInput.ProxySettings, _editionProperties, _logger);
        }
    }
}
