/*
 * Backs the proxy settings overlay. It edits copies of the address, user name and password held by
 * a ProxySettingsInteraction, and its OK and Cancel commands both end the interaction through
 * Finish. The title comes from ProxySettingsTranslation.
 */
using System.Windows.Input;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class ProxySettingsViewModel : OverlayViewModelBase<ProxySettingsInteraction, ProxySettingsTranslation>
    {
        public ProxySettingsViewModel(ITranslationUpdater translationUpdater) : base(translationUpdater)
        {
            OkCommand = new DelegateCommand(_ => Finish(true));
            CancelCommand = new DelegateCommand(_ => Finish(false));
        }

        public string Address { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }
        public override string Title => Translation.Title;

        /// <summary>
        /// The properties are plain auto-properties, so a change notification is raised here for
        /// each copied value so the view shows them.
        /// </summary>
        protected override void HandleInteractionObjectChanged()
        {
            Address = Interaction.Address;
            Username = Interaction.Username;
            Password = Interaction.Password;
            RaisePropertyChanged(nameof(Address));
            RaisePropertyChanged(nameof(Username));
            RaisePropertyChanged(nameof(Password));
        }

        /// <summary>
        /// Success records which button was used; only OK writes the edited values back, so Cancel
        /// leaves the interaction's values as they were.
        /// </summary>
        private void Finish(bool success)
        {
            Interaction.Success = success;
            if (success)
            {
                Interaction.Address = Address;
                Interaction.Username = Username;
                Interaction.Password = Password;
            }

            FinishInteraction();
        }
    }
}
