/*
 * Drives the overlay that offers a newer setup and downloads it. A new UpdateDownloadInteraction
 * fills the message and release infos. DownloadCommand fetches the setup through
 * ISetupDownloadHelper, reports progress as a percent, and on success stores the temporary setup
 * path, sets Success and finishes. A null path or an exception keeps the overlay open with a
 * failure message so the user can try again. CancelCommand acts as No before a download and as
 * Cancel during one: it cancels the token, sets Success to false and finishes.
 */
using NLog;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Interfaces;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Translations;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class UpdateDownloadViewModel : OverlayViewModelBase<UpdateDownloadInteraction, UpdateDownloadTranslation>
    {
        private readonly IEditionProperties _editionProperties;
        private readonly ISetupDownloadHelper _setupDownloadHelper;
        private readonly Logger _logger = LogManager.GetCurrentClassLogger();
        private int _progress;
        private string _cancelButtonText;
        /// <summary>
        /// Replaced at the start of each download, because a source that has been cancelled stays
        /// cancelled and its token would report cancellation to a retry.
        /// </summary>
        private CancellationTokenSource _downloadCancellationTokenSource = new CancellationTokenSource();
        public ExclusiveAsyncCommand DownloadCommand { get; }
        public ICommand CancelCommand { get; }
        private readonly Lock _commandLock = new Lock();
        private string _updateMessage;

        public UpdateDownloadViewModel(ITranslationUpdater translationUpdater, IEditionProperties editionProperties, ISetupDownloadHelper setupDownloadHelper)
            : base(translationUpdater)
        {
            _editionProperties = editionProperties;
            _setupDownloadHelper = setupDownloadHelper;
            // The button starts as No. DownloadExecute switches it to Cancel, and
            // ShowDownloadFailed switches it back.
            CancelButtonText = Translation.No;
            CancelCommand = new DelegateCommand(CancelExecute);
            DownloadCommand = new ExclusiveAsyncCommand(DownloadExecute, _commandLock);
        }

        protected override void HandleInteractionObjectChanged()
        {
            // Cleared first so the += below does not append to the text of an earlier interaction.
            UpdateMessage = "";
            if (Interaction.ShowExtendedUpdateHint)
            {
                UpdateMessage = Translation.UpdateHintLatestWindows + Environment.NewLine + Environment.NewLine;
            }

            UpdateMessage += Translation.WouldYouLikeToInstallOrDownload;
            RaisePropertyChanged(nameof(UpdateMessage));
            // ToList copies the sequence into a new list; a null ReleaseInfos on the interaction
            // would make it throw an ArgumentNullException.
            ReleaseInfos = Interaction.ReleaseInfos.ToList();
            RaisePropertyChanged(nameof(ReleaseInfos));
        }

        public int Progress
        {
            get => _progress;
            set
            {
                _progress = value;
                RaisePropertyChanged(nameof(Progress));
            }
        }

        public string CancelButtonText
        {
            get => _cancelButtonText;
            set
            {
                _cancelButtonText = value;
                RaisePropertyChanged(nameof(CancelButtonText));
            }
        }

        public string UpdateHeader { get; private set; }

        public string UpdateMessage
        {
            get => _updateMessage;
            set
            {
                _updateMessage = value;
                RaisePropertyChanged(nameof(UpdateMessage));
            }
        }

        public List<ReleaseInfo> ReleaseInfos { get; set; }

        private void CancelExecute(object obj)
        {
            _logger.Info("Cancelling download");
            // During a download the token is the one passed to DownloadSetup. Because the
            // interaction finishes here, the catch in DownloadExecute checks
            // IsCancellationRequested and shows no failure message.
            _downloadCancellationTokenSource.Cancel();
            Progress = 0;
            Interaction.Success = false;
            FinishInteraction();
        }

        private async Task DownloadExecute(object o)
        {
            _logger.Info("Starting download");
            CancelButtonText = Translation.Cancel;
            _downloadCancellationTokenSource = new CancellationTokenSource();
            try
            {
                var progress = new Progress<float>();

                // Progress<float> raises this handler on the synchronization context captured when
                // it was created in DownloadExecute. A reported p of 0.456 becomes
                // Math.Round(45.6) = 46 percent.
                progress.ProgressChanged += (sender, p) =>
                {
                    Progress = (int)Math.Round(p * 100);
                };

                var tempSetupPath =
                    await _setupDownloadHelper.DownloadSetup(_editionProperties, _downloadCancellationTokenSource.Token, progress);

                _logger.Info("Download completed");
                // A null path means DownloadSetup failed without throwing, so the retry state is
                // shown instead of finishing.
                if (tempSetupPath == null)
                {
                    _logger.Warn("The download failed!");
                    ShowDownloadFailed();
                    return;
                }

                Interaction.Success = true;
                Interaction.TempSetupPath = tempSetupPath;
                FinishInteraction();
            }
            catch (Exception ex)
            {
                _logger.Warn(ex, "Error while downloading file");
                // After a cancel the interaction is already finished, so the exception is only
                // logged.
                if (!_downloadCancellationTokenSource.IsCancellationRequested)
                {
                    ShowDownloadFailed();
                }
            }
        }

        /// <summary>
        /// Puts the overlay into its retry state: the failure question replaces the message, the
        /// button reads No again and the progress returns to 0.
        /// </summary>
        private void ShowDownloadFailed()
        {
            UpdateMessage = Translation.DownloadFailed;
            CancelButtonText = Translation.No;
            Progress = 0;
        }

        public override string Title => "";
    }
}
