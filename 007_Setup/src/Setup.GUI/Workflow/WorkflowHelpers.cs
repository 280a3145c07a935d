/*
 * Contracts for the workflow helpers: reading the command line into UserInput, launching the main
 * window, and running and building install-check metrics.
 */
using System;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI.Workflow
{
    public interface ICommandLineHelper
    {
        /// <summary>
        /// Writes what it reads from args into the given UserInput rather than returning a new one.
        /// </summary>
        void Evaluate(UserInput userInput, string[] args);
    }

    public interface IMainWindowLauncher
    {
        ExitReason LaunchMainWindow(SetupWorkflowContext context);
    }

    public interface IGuiInstallCheckRunner
    {
        void InitializeInstallCheckData();
        bool Run(SetupWorkflowContext context);
    }

    public interface IGuiInstallCheckMetricBuilder
    {
        InstallCheckMetric Build(UserInput userInput, SetupStatus setupStatus, DateTime startTime,
            Version alreadyInstalledPdfArchitectVersion, IEditionProperties editionProperties, string campaign);
    }
}
