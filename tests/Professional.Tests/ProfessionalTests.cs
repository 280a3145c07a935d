using SimpleInjector;
using taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector;
using Xunit;

namespace Professional.Tests
{
    public class ProfessionalTests
    {
        [Fact]
        public void RegisterTypeForNavigation_TheNameOrTheTypeNameResolvesTheView()
        {
            var container = new Container();
            container.RegisterTypeForNavigation<LicenseView>(null);
            container.RegisterTypeForNavigation<SettingsView>("Settings");

            Assert.IsType<LicenseView>(container.GetNavigationTarget(nameof(LicenseView)));
            Assert.IsType<SettingsView>(container.GetNavigationTarget("Settings"));
        }

        private class LicenseView
        {
        }

        private class SettingsView
        {
        }
    }
}
