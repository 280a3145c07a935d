/*
 * Provides the messages shown while the setup waits on other software: one for a busy MSI service,
 * and one naming a running application that must be closed.
 */
using System;
using Translatable;

namespace taldario.PDFCreator.Setup.GUI.Translations
{
    public class CheckForRunningAppsTranslations : ITranslatable
    {
        public string FormatAppIsRunning(string appName)
        {
            return String.Format(BlockingAppIsRunning, appName);
        }

        public string MsiIsRunning { get; private set; } = "The MSI service is currently busy installing a different application. " +
            "The PDFCreator setup is waiting for the other installation to complete...";

        /// <summary>
        /// This property is private, so its template is read only through FormatAppIsRunning, which
        /// puts the application name in place of {0}.
        /// </summary>
        private string BlockingAppIsRunning { get; set; } = "The application {0} is running. Please close the application first.";
    }
}
