/*
 * Final setup page variant that always shows a banner. When the workflow reaches this step, it
 * stores the context and starts loading a random banner in the user's chosen language, then runs
 * the base final step. The banner load is not awaited, so the base step goes on while it loads,
 * and the view picks up the banner through the property change notification.
 */
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Banners;
using taldario.PDFCreator.Setup.GUI.Commands;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;
using System.Threading.Tasks;
using System.Windows;

namespace taldario.PDFCreator.Setup.GUI.ViewModels
{
    public class FreeFinalViewModel : FinalViewModel
    {
        private readonly IBannerManagerFactory _bannerManagerFactory;

        public override bool ShowBanner => true;
        public UIElement BannerControl { get; private set; }

        public FreeFinalViewModel(ITranslationUpdater translationUpdater, IUrlOpenCommand urlOpenCommand, ICurrentVersionHelper currentVersionHelper,
            IEditionProperties editionProperties, IBannerManagerFactory bannerManagerFactory, IProcessStarter processStarter) : base(translationUpdater, urlOpenCommand, currentVersionHelper, editionProperties, processStarter)
        {
            _bannerManagerFactory = bannerManagerFactory;
        }

        public override async Task ExecuteWorkflowStep(SetupWorkflowContext context)
        {
            // _context has to be set before ApplyBanner runs, because ApplyBanner reads the
            // language code from it.
            _context = context;
            ApplyBanner();
            await base.ExecuteWorkflowStep(context);
        }

        private async Task ApplyBanner()
        {
            var bannerManager = _bannerManagerFactory.BuildBannerManager(_context.UserInput.LanguageIso2LetterCode);
            var banner = await bannerManager.GetRandomBanner("setup_final", null)
                as taldario.Banners.InlineBanner;
            // Only inline banners are used: any other banner type, or no banner at all, makes the
            // cast yield null and leaves BannerControl unset.
            if (banner == null)
                return;

            BannerControl = banner.UiElement.Value;
            RaisePropertyChanged(nameof(BannerControl));
        }
    }
}
