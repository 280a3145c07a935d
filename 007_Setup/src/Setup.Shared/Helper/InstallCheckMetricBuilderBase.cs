/*
 * Base for classes that assemble an install-check metric. It gathers the machine facts through
 * injected detectors, supplies a default product string, applies the edition's blocked-environment
 * rule and logs the finished metric. BuildInstallCheckMetricBase creates the object.
 * ConsiderBlockedEnvironmentConditions and LogInstallCheckMetric then act on that same instance,
 * so the build step comes first.
 */
using System.Text.Json;
using NLog;
using taldario.PDFCreator.Setup.Shared.Interfaces;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public abstract class InstallCheckMetricBuilderBase
    {
        private readonly IMachineInfoHelper _machineInfoHelper;
        private readonly IDomainDetector _domainDetector;
        private readonly ITerminalServerDetection _terminalServerDetection;
        private readonly IArchitectureHelper _architectureHelper;
        private readonly IInstallIdGenerator _installIdGenerator;
        private readonly IBlockedInEnvironmentHelper _blockedInEnvironmentHelper;

        protected readonly Logger Logger;

        protected InstallCheckMetricBuilderBase(IMachineInfoHelper machineInfoHelper, IDomainDetector domainDetector,
            ITerminalServerDetection terminalServerDetection, IArchitectureHelper architectureHelper,
            IInstallIdGenerator installIdGenerator, IBlockedInEnvironmentHelper blockedInEnvironmentHelper)
        {
            _machineInfoHelper = machineInfoHelper;
            _domainDetector = domainDetector;
            _terminalServerDetection = terminalServerDetection;
            _architectureHelper = architectureHelper;
            _installIdGenerator = installIdGenerator;
            _blockedInEnvironmentHelper = blockedInEnvironmentHelper;
            // Named after the runtime type, so output from a derived builder is tagged with the
            // derived class name rather than this base class.
            Logger = LogManager.GetLogger(GetType().FullName);
        }

        protected InstallCheckMetric BuildInstallCheckMetricBase()
        {
            // Each call asks the generator for a new install id and queries the domain and
            // terminal-server state again. Product, version and all run fields stay at their
            // defaults for the caller to set.
            return new InstallCheckMetric
            {
                InstallId = _installIdGenerator.GenerateInstallId(),
                OsVersion = _machineInfoHelper.GetOsVersion(),
                Architecture = _architectureHelper.GetArchitecture(),
                IsInDomain = _domainDetector.IsInDomain(),
                IsTerminalServer = _terminalServerDetection.IsTerminalServer()
            };
        }

        protected string BaseGetProductString(string productId)
        {
            // A null or empty productId becomes the fixed default name, while any other value,
            // e.g. the edition's InstallCheckProductID, passes through unchanged.
            return string.IsNullOrEmpty(productId) ? "PDFCreator" : productId;
        }

        protected void ConsiderBlockedEnvironmentConditions(Edition edition, InstallCheckMetric metric)
        {
            // Overwrites the flag on the given metric. With BlockedInEnvironmentHelper only the
            // Free edition can end up true, and the domain and terminal-server checks run again
            // here.
            metric.BlockedInEnvironment = _blockedInEnvironmentHelper.IsBlockedInEnvironment(edition);
        }

        protected void LogInstallCheckMetric(InstallCheckMetric metric)
        {
            // Serialises the whole metric at Debug level, so it appears only when the NLog
            // configuration enables Debug for this logger.
            Logger.Debug("Install check metric: " + JsonSerializer.Serialize(metric));
        }
    }
}
