/*
 * Tests the setup program: command-line parsing into UserInput, the workflow stopping on a failed
 * launch condition in very silent mode, license key checks on the start and offline activation
 * views, the install-check metric, the installed-version condition, the second-chance step,
 * installer exit code mapping, and cleanup after a failed download. WorkflowFake implements many
 * interfaces at once and records calls in nullable flags, so one object fills several constructor
 * parameters. EditionFake supplies edition values, with the download URL and offer option
 * settable. The download test serves a truncated reply from a loopback TcpListener.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using taldario.PDFCreator.Setup.GUI;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Installer;
using taldario.PDFCreator.Setup.GUI.LaunchConditions;
using taldario.PDFCreator.Setup.GUI.ViewModels;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Interfaces;
using taldario.PDFCreator.Setup.Shared.Translations;
using taldario.LicenseValidator.Interface.Tools;
using Xunit;

namespace Setup.Tests
{
    public class SetupTests
    {
        private static readonly EditionProperties Edition = new EditionProperties();
        /// <summary>
        /// The key has six hyphen-separated groups of five characters; the start view test expects
        /// it to pass the syntax check.
        /// </summary>
        private const string WellFormedKey = "abcde-fghij-klmno-pqrst-uvwxy-12345";

        [Fact]
        public void CommandLine_SetsKeyDirectoryComponentsAndOptions()
        {
            var userInput = new UserInput();
            // The quotes around the /DIR value are expected to be stripped, naming one component
            // leaves the other unselected, and /NoIcons clears the desktop shortcut.
            new CommandLineHelper().Evaluate(userInput, new[] { "/LicenseKey=" + WellFormedKey, "/DIR=\"C:\\Apps\\PDF\"", "/Components=PDFArchitect", "/NoIcons", "/DeferLicenseCheck" });

            Assert.Equal(WellFormedKey, userInput.LicenseKey);
            Assert.Equal(@"C:\Apps\PDF", userInput.InstallDirectory);
            Assert.True(userInput.PdfArchitectIsSelected);
            Assert.False(userInput.Images2PdfIsSelected);
            Assert.False(userInput.DesktopShortcutIsSelected);
            Assert.True(userInput.DeferLicenseCheck);
        }

        [Theory]
        [InlineData(SetupMode.Interactive)]
        [InlineData(SetupMode.Silent, "/SILENT")]
        [InlineData(SetupMode.VerySilent, "/VERYSILENT")]
        public void CommandLine_DeterminesSetupMode(SetupMode expected, params string[] args)
        {
            // With no arguments, the params array is empty and the mode is expected to stay
            // Interactive.
            var userInput = new UserInput();
            new CommandLineHelper().Evaluate(userInput, args);
            Assert.Equal(expected, userInput.SetupMode);
        }

        [Fact]
        public void Run_VerySilentWithFailingLaunchCondition_ReturnsItsReasonWithoutInstalling()
        {
            var fake = new WorkflowFake();
            var setupRunner = new SetupRunner();
            // The fake fills the launch condition, main window launcher, installer and
            // install-check runner parameters, and its condition always returns
            // UninstallingOldVersionError.
            var workflow = new SetupWorkflow(new ILaunchCondition[] { fake }, setupRunner, new UserInputHelper(Edition, new DefaultInstallPathProvider(Edition)),
                fake, new CommandLineHelper(), fake, fake, new LoggingHelper(), new PDFCreatorRegistryHelper(Edition));

            // The condition's reason is expected as the exit reason; the condition sees a
            // non-interactive run, the installer's Run is never called so Installed stays null,
            // and the install check is still sent.
            var exitReason = workflow.Run(new[] { "/VerySilent" });

            Assert.Equal(ExitReason.UninstallingOldVersionError, exitReason);
            Assert.False(fake.WasInteractive);
            Assert.Null(fake.Installed);
            Assert.True(fake.InstallCheckSent);
        }

        [Fact]
        public async Task StartView_LicenseKey_ChecksSyntaxThenActivation()
        {
            var translationUpdater = new TranslationUpdater();
            var vm = new StartViewModel(Edition, translationUpdater, new TranslationHelper(), new LicenseCheckerBuilder(), null, null, null,
                new LicenseStatusHelper(), null, null, null, new InstallDirectoryHelper(Edition), new taldario.PDFCreator.Setup.GUI.Banners.BannerManagerFactory(),
                new ShowLicenseCommand(Edition, null, null), null, null, null);
            // The step's task is discarded and not awaited; the assertions rely only on the view
            // model's state after the call.
            _ = vm.ExecuteWorkflowStep(new SetupWorkflowContext(new UserInput(), new SetupStatus()));
            Assert.Contains(vm.CurrentLanguage, vm.Languages);

            vm.LicenseKey = "not-a-key";
            // Setting LicenseKey runs the syntax check at once, so the status string changes
            // without a command.
            Assert.Equal(vm.Translation.InvalidLicenseKeySyntax, vm.LicenseStatus.StatusString);

            vm.LicenseKey = WellFormedKey;
            // The key is expected in upper case afterwards, and with no activation data the
            // license is reported invalid and not activated.
            await vm.CheckLicenseKeyCommand.ExecuteAsync(null);
            Assert.Equal(WellFormedKey.ToUpperInvariant(), vm.LicenseKey);
            Assert.False(vm.LicenseStatus.LicenseIsValid);
            Assert.Equal(vm.Translation.LicenseKeyNotActivated, vm.LicenseStatus.StatusString);
        }

        [Fact]
        public void OfflineActivation_EmptyAnswer_AsksForTheActivationCode()
        {
            var vm = new OfflineActivationViewModel(new TranslationUpdater(), new LicenseCheckerBuilder(), new LicenseStatusHelper(), null, null,
                new LicenseKeySyntaxChecker(), null);
            _ = vm.ExecuteWorkflowStep(new SetupWorkflowContext(new UserInput { LicenseKey = WellFormedKey }, new SetupStatus()));

            // A whitespace-only answer is treated the same as an empty one.
            vm.LicenseServerAnswer = " ";

            Assert.False(vm.LicenseStatus.LicenseIsValid);
            Assert.Equal(vm.Translation.LicenseServerAnswerIsEmpty, vm.LicenseStatus.StatusString);
        }

        [Fact]
        public void MetricBuilder_TakesInputStatusAndEdition()
        {
            var fake = new WorkflowFake();
            var builder = new GuiInstallCheckMetricBuilder(new MachineInfoHelper(), new DomainDetector(), fake, new ArchitectureHelper(),
                new InstallIdGenerator(), new CurrentVersionHelper(new SetupRunner()), new BlockedInEnvironmentHelper(new DomainDetector(), fake));
            var userInput = new UserInput { Images2PdfIsSelected = true, RequestedTrial = true, SetupMode = SetupMode.Interactive };
            var status = new SetupStatus { ExitReason = ExitReason.InternalError, CurrentStep = WorkflowStep.Progress, IsUpdate = true };

            // The start time is 3 seconds ago, and the duration is allowed to fall between 3 and 5
            // to leave slack for slow runs.
            var metric = builder.Build(userInput, status, DateTime.Now.AddSeconds(-3), new Version(9, 1), Edition, "spring");

            // Only the selected optional component is listed, and PdfArchitectUnselected is true
            // because that flag keeps its default of false.
            Assert.Equal(new[] { "Images2PDF" }, metric.AdditionalComponents);
            Assert.True(metric.PdfArchitectUnselected);
            Assert.False(metric.PdfArchitectLatestAlreadyInstalled);
            Assert.Equal("PDFCreator_Professional", metric.Product);
            Assert.Equal("spring", metric.Campaign);
            Assert.Equal(WorkflowStep.Progress, metric.ExitWorkflowStep);
            Assert.Equal(ExitReason.InternalError, metric.ExitReason);
            Assert.True(metric.IsUpdate && metric.RequestedTrial);
            Assert.InRange(metric.Duration, 3, 5);
            Assert.False(string.IsNullOrEmpty(metric.InstallId));
        }

        [Fact]
        public void HigherVersionInstalled_StopsOnlyAboveTheSetupVersionAndUpdatesBelow()
        {
            var fake = new WorkflowFake();
            var currentVersionHelper = new CurrentVersionHelper(new SetupRunner());
            var condition = new HigherVersionInstalledCondition(fake, currentVersionHelper, new TranslationUpdater(), null);
            var context = new SetupWorkflowContext(new UserInput(), new SetupStatus());

            // The same context is reused across three checks: version 0.0 is below the setup's
            // version, so the result is Success with no update; an equal version gives Success
            // with IsUpdate; one major version higher gives InternalError, which is also stored in
            // the context.
            fake.InstalledVersion = new Version(0, 0);
            Assert.Equal(ExitReason.Success, condition.CheckCondition(false, context));
            Assert.False(context.SetupStatus.IsUpdate);

            fake.InstalledVersion = currentVersionHelper.GetApplicationVersion();
            Assert.Equal(ExitReason.Success, condition.CheckCondition(false, context));
            Assert.True(context.SetupStatus.IsUpdate);

            fake.InstalledVersion = new Version(fake.InstalledVersion.Major + 1, 0);
            Assert.Equal(ExitReason.InternalError, condition.CheckCondition(false, context));
            Assert.Equal(ExitReason.InternalError, context.SetupStatus.ExitReason);
        }

        [Fact]
        public void ArchitectSecondChance_NotOfferedWhenTheEditionMustNotOfferIt()
        {
            var fake = new WorkflowFake();
            var context = new SetupWorkflowContext(new UserInput { PdfArchitectIsSelected = false }, new SetupStatus());

            // With the default offer option, the step is required when the component is not
            // selected; Override makes it not required.
            Assert.True(new ArchitectSecondChanceViewModel(new TranslationUpdater(), fake, new EditionFake(), null).IsStepRequired(context));
            Assert.False(new ArchitectSecondChanceViewModel(new TranslationUpdater(), fake,
                new EditionFake { OfferPdfArchitect = PdfArchitectOfferOptions.Override }, null).IsStepRequired(context));
        }

        [Fact]
        public void InstallResult_OnlyASuccessfulMsiExitIsInstalledSuccessfully()
        {
            // Each pair is an installer exit code and whether the status should count as
            // installed; only 0 and 3010 are expected to count as success.
            foreach (var (msiExitCode, success) in new[] { (0, true), (3010, true), (1603, false), (1223, false) })
            {
                var result = InstallResult.FromMsiExitCode(msiExitCode);
                var status = new SetupStatus { ExitReason = result.ExitReason, ExitStatus = result.ExitStatus };
                Assert.Equal(success, status.InstalledSuccessfully());
            }
        }

        [Fact]
        public async Task DownloadSetup_ConnectionLost_ReturnsNullAndLeavesNoPartialFile()
        {
            // Port 0 lets the system pick a free port, which is then read from LocalEndpoint.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            // A new Guid in the file name ensures the later existence check in the temp folder
            // cannot hit an unrelated file.
            var edition = new EditionFake { SetupDownloadUrl = $"http://localhost:{((IPEndPoint)server.LocalEndpoint).Port}/Setup-{Guid.NewGuid()}.exe" };
            var serve = Task.Run(async () =>
            {
                using var client = await server.AcceptTcpClientAsync();
                var stream = client.GetStream();
                await stream.ReadAsync(new byte[4096]);
                // The header announces 100000 bytes but only 1000 are sent before the client is
                // disposed, so the download sees its connection close mid-body.
                await stream.WriteAsync(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 100000\r\n\r\n" + new string('x', 1000)));
            });

            // A lost connection is expected to give a null path and to leave no file of that name
            // in the temp folder.
            var path = await new SetupDownloadHelper().DownloadSetup(edition, CancellationToken.None, new Progress<float>());
            await serve;
            server.Stop();

            Assert.Null(path);
            Assert.False(File.Exists(Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(edition.SetupDownloadUrl).LocalPath))));
        }

        private class EditionFake : IEditionProperties
        {
            public string InstallFolderName => "PDFCreator";
            public string Campaign => "";
            public string InstallCheckProductID => "";
            public string EditionName => "";
            public string ProductName => "";
            public string GetLicenseUrl => "";
            public string LicenseAgreementUrl => "";
            public string UpdateInfoUrl => "";
            public string SetupDownloadUrl { get; set; }
            public string CustomText => "";
            public string TrialExpireDate => "";
            public taldario.PDFCreator.Setup.Shared.Edition PDFCreatorEdition => default;
            public PdfArchitectOfferOptions OfferPdfArchitect { get; set; } = PdfArchitectOfferOptions.IfPDFCreatorIsInstalled;
            public bool OfferImages2Pdf => true;
            public bool WindowsExplorerIntegration => true;
            public bool ShowProxyConfig => true;
        }

        /// <summary>
        /// One object stands in for several setup services; the nullable flags stay null until the
        /// matching method is called.
        /// </summary>
        private class WorkflowFake : IPdfArchitectHelper, ILaunchCondition, IMainWindowLauncher, IVerySilentInstaller, IGuiInstallCheckRunner, ITerminalServerDetection, IPDFCreatorRegistryHelper
        {
            public bool? WasInteractive, Installed, InstallCheckSent;
            public Version InstalledVersion;

            public Version GetInstalledPdfArchitectVersion() => null;
            public bool IsLatestVersionInstalled() => false;

            public ExitReason CheckCondition(bool isInteractive, SetupWorkflowContext context)
            {
                WasInteractive = isInteractive;
                return ExitReason.UninstallingOldVersionError;
            }

            /// <summary>
            /// Throwing here makes the test fail if the workflow tries to open the main window.
            /// </summary>
            public ExitReason LaunchMainWindow(SetupWorkflowContext context) => throw new InvalidOperationException();

            public Task<ExitReason> Run(SetupWorkflowContext context)
            {
                Installed = true;
                return Task.FromResult(ExitReason.Success);
            }

            public void InitializeInstallCheckData()
            {
            }

            /// <summary>
            /// Implemented explicitly because IVerySilentInstaller's Run has the same parameter but
            /// returns a Task; this version sets the flag and returns true.
            /// </summary>
            bool IGuiInstallCheckRunner.Run(SetupWorkflowContext context) => (InstallCheckSent = true).Value;

            public bool IsTerminalServer() => false;

            /// <summary>
            /// This returns whatever the test assigned, which drives the installed-version
            /// condition.
            /// </summary>
            public Version GetInstalledVersion() => InstalledVersion;
            public string GetRelativeEditionKey() => null;
            public string GetInternalLicenseServerUrl() => null;
            public string GetCampaign() => null;
            public void WriteCampaignIfNotEmpty(string campaign)
            {
            }
        }
    }
}
