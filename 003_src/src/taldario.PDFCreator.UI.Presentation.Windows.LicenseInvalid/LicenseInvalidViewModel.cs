/*
 * View model for the licence-invalid dialog: a fixed title, a settable
 * ShareLicenseForAllUsersEnabled flag, and an OK command that only raises InteractionFinished;
 * SetInteraction keeps nothing from the interaction.
 */
using System;
using System.Windows.Input;
using taldario.Obsidian;

namespace taldario.PDFCreator.UI.Presentation.Windows.LicenseInvalid
{
    public class LicenseInvalidViewModel : IInteractionAware
    {
        public LicenseInvalidViewModel()
        {
            OkCommand = new DelegateCommand(o => InteractionFinished?.Invoke(this, EventArgs.Empty));
        }

        public event EventHandler InteractionFinished;

        public bool ShareLicenseForAllUsersEnabled { get; set; }

        public string Title => "PDFCreator Professional";

        public ICommand OkCommand { get; }

        public void SetInteraction(object interaction)
        {
        }
    }
}
