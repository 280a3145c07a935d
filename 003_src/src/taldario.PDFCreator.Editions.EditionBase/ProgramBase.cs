/*
 * Entry point body that an edition calls with a factory for its bootstrapper. It configures the
 * container and checks the startup conditions. On failure it shows the result's message if there
 * is one, sets the process exit code and returns without running the application. Otherwise it
 * runs the startup actions and shows the print-job shell as the main window.
 */
using System;
using System.Windows;
using SimpleInjector;

namespace taldario.PDFCreator.Editions.EditionBase
{
    public static class ProgramBase
    {
        public static void Main(string[] args, Func<Bootstrapper> bootstrapperFactory)
        {
            var bootstrapper = bootstrapperFactory();
            var container = new Container();
            // Explicit shutdown keeps the application alive when a window shown during the startup
            // checks is closed before Run starts.
            var application = new Application { ShutdownMode = ShutdownMode.OnExplicitShutdown };

            bootstrapper.ConfigureContainer(container);

            var result = bootstrapper.CheckStartupConditions(container);
            if (!result.IsSuccessful)
            {
                if (!string.IsNullOrEmpty(result.Message))
                    MessageBox.Show(result.Message, "PDFCreator", MessageBoxButton.OK, MessageBoxImage.Error);
                // No Run call follows, so the process ends with this exit code.
                Environment.ExitCode = result.ExitCode;
                return;
            }

            bootstrapper.RunStartupActions(container);

            var shell = bootstrapper.CreatePrintJobShell(container);
            application.MainWindow = shell;
            // Switched only now, so closing the shell ends the application.
            application.ShutdownMode = ShutdownMode.OnMainWindowClose;
            application.Run(shell);
        }
    }
}
