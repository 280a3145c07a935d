/*
 * Server edition of the service configuration page. It reuses the base view model's logic with
 * server-specific translations, and on construction sets the flag that shows the PDFCreator Server
 * user requirements.
 */
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Helper;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class ServiceConfigViewModelServer : ServiceConfigViewModelBase<ServiceConfigViewTranslationServer>
    {
        public ServiceConfigViewModelServer(ITranslationUpdater translationUpdater, IDirectoryObjectPicker directoryObjectPicker, IInteractionRequest interactionRequest, IServiceLogonCheckHelper serviceLogonCheckHelper)
            : base(translationUpdater, directoryObjectPicker, interactionRequest, serviceLogonCheckHelper)
        {
            ShowPDFCreatorServerUserRequirements = true;
        }
    }
}
