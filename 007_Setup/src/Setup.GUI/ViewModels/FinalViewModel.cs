/*
 * Backs the last page of the setup: success texts with the product name, the version with its
 * build number, help links, and a command that starts the installed PDFCreator.exe. The step is
 * shown only when the run has succeeded so far. Its task stays pending, so the page ends either
 * through ClosingRequest after starting the application or by closing the window, which happens
 * without a warning.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Input;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class FinalViewModel : TranslatableViewModelBase<FinalViewTranslation>, IWorkflowViewModel
    {
        private readonly ICurrentVersionHelper _currentVersionHelper;
        private readonly IEditionProperties _editionProperties;
        private readonly IProcessStarter _processStarter;
        /// <summary>
        /// ExecuteWorkflowStep returns this task; this class never completes it.
        /// </summary>
        private readonly TaskCompletionSource<object> _taskCompletionSource = new TaskCompletionSource<object>();
        /// <summary>
        /// Set by ExecuteWorkflowStep and read by StartApplicationExecute; it stays null until the
        /// step has started.
        /// </summary>
        protected SetupWorkflowContext _context;

        public FinalViewModel(ITranslationUpdater translationUpdater, IUrlOpenCommand urlOpenCommand, ICurrentVersionHelper currentVersionHelper,
            IEditionProperties editionProperties, IProcessStarter processStarter) : base(translationUpdater)
        {
            UrlOpenCommand = urlOpenCommand;
            _currentVersionHelper = currentVersionHelper;
            _editionProperties = editionProperties;
            _processStarter = processStarter;
            StartApplicationCommand = new DelegateCommand(StartApplicationExecute);
        }

        public event EventHandler ClosingRequest;

        public ICommand UrlOpenCommand { get; }
        public ICommand StartApplicationCommand { get; }
        /// <summary>
        /// Virtual so a subclass can turn the banner on; this class never shows one.
        /// </summary>
        public virtual bool ShowBanner => false;
        public string InstalledSuccessfullyText => Translation.GetInstalledSuccessfully(_editionProperties.ProductName);
        public string StartApplicationText => Translation.GetStartApplication(_editionProperties.ProductName);
        public string Version => _currentVersionHelper.FormatWithBuildNumber();
        public string UserGuideUrl => "https://docs.vendor.example/pdfcreator/";
        public string KnowledgeBaseUrl => "https://support.vendor.example/pdfcreator/";

        public bool IsStepRequired(SetupWorkflowContext context)
        {
            // Any failure recorded earlier, by a launch condition or the installer, skips this
            // page.
            return context.SetupStatus.ExitReason.IsSuccess();
        }

        public virtual Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            _context = context;
            return _taskCompletionSource.Task;
        }

        public CloseButtonBehavior GetCloseButtonBehavior()
        {
            return CloseButtonBehavior.CloseWithoutWarning;
        }

        /// <summary>
        /// Only these two texts depend on the translation; Version and the links do not.
        /// </summary>
        protected override void OnTranslationChanged()
        {
            RaisePropertyChanged(nameof(InstalledSuccessfullyText));
            RaisePropertyChanged(nameof(StartApplicationText));
        }

        private void StartApplicationExecute(object obj)
        {
            // Example: the install directory D:\Tools\PDFCreator gives
            // D:\Tools\PDFCreator\PDFCreator.exe; the application is started before ClosingRequest
            // asks listeners to close the setup.
            _processStarter.Start(Path.Combine(_context.UserInput.InstallDirectory, "PDFCreator.exe"));
            ClosingRequest?.Invoke(this, EventArgs.Empty);
        }
    }
}
