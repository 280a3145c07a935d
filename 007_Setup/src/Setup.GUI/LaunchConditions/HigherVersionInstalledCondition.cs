/*
 * Compares the PDFCreator version recorded in the registry with the version of this setup and
 * decides whether installing may go on. An equal or lower installed version passes and sets
 * SetupStatus.IsUpdate. A higher one is logged, shown as a translated error box when interactive,
 * and ends with InternalError, which is both stored in the context and returned.
 */
using System;
using NLog;
using taldario.Obsidian;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.GUI.Translations;
using taldario.PDFCreator.Setup.GUI.Workflow;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.LaunchConditions
{
    /// <summary>The setup does not downgrade: a higher installed version has to be uninstalled first; a lower or the same one is updated.</summary>
    public class HigherVersionInstalledCondition : ILaunchCondition
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IPDFCreatorRegistryHelper _registryHelper;
        private readonly ICurrentVersionHelper _currentVersionHelper;
        private readonly ITranslationUpdater _translationUpdater;
        private readonly IInteractionInvoker _interactionInvoker;

        public HigherVersionInstalledCondition(IPDFCreatorRegistryHelper registryHelper, ICurrentVersionHelper currentVersionHelper,
            ITranslationUpdater translationUpdater, IInteractionInvoker interactionInvoker)
        {
            _registryHelper = registryHelper;
            _currentVersionHelper = currentVersionHelper;
            _translationUpdater = translationUpdater;
            _interactionInvoker = interactionInvoker;
        }

        public ExitReason CheckCondition(bool isInteractive, SetupWorkflowContext context)
        {
            var installedVersion = _registryHelper.GetInstalledVersion();
            var currentVersion = _currentVersionHelper.GetApplicationVersion();
            // System.Version compares component by component: an installed 5.1.0 against a current
            // 5.2.0 passes, while 5.3.0 against 5.2.0 fails.
            if (installedVersion <= currentVersion)
            {
                // A reported 0.0 counts as nothing installed and gives IsUpdate false; anything
                // above it, even the same version as this setup, marks the run as an update.
                context.SetupStatus.IsUpdate = installedVersion > new Version(0, 0);
                return ExitReason.Success;
            }

            Logger.Error($"PDFCreator {installedVersion} is installed, which is higher than {currentVersion}");
            if (isInteractive)
                _interactionInvoker.Invoke(new MessageInteraction(_translationUpdater.CreateTranslation<LaunchConditionTranslation>().HigherVersionInstalled, MessageOptions.OK, MessageIcon.Error));

            context.SetupStatus.ExitReason = ExitReason.InternalError;
            return context.SetupStatus.ExitReason;
        }
    }
}
