/*
 * Checks that RegisterTypeForNavigation stores each view type in a name-to-type dictionary, kept
 * in the container scope under the SimpleInjectorExtensions type, using the type's own name when
 * the name is null, and that the container can then create the registered view.
 */
using System;
using System.Collections.Generic;
using SimpleInjector;
using taldario.PDFCreator.UI.PrismHelper.Prism.SimpleInjector;
using Xunit;

namespace Professional.Tests
{
    public class ProfessionalTests
    {
        [Fact]
        public void RegisterTypeForNavigation_RegistersTheViewUnderTheNameOrItsTypeName()
        {
            var container = new Container();
            container.RegisterTypeForNavigation<LicenseView>(null);
            container.RegisterTypeForNavigation<SettingsView>("Settings");

            // The cast assumes the stored item is a Dictionary<string, Type>.
            var targets = (Dictionary<string, Type>)container.ContainerScope.GetItem(typeof(SimpleInjectorExtensions));
            Assert.Equal(typeof(LicenseView), targets[nameof(LicenseView)]);
            Assert.Equal(typeof(SettingsView), targets["Settings"]);
            Assert.IsType<SettingsView>(container.GetInstance(targets["Settings"]));
        }

        private class LicenseView
        {
        }

        private class SettingsView
        {
        }
    }
}
