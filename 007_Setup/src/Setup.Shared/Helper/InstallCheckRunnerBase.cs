/*
 * Shared sending logic for install checks. The derived runner supplies the registry helper, the
 * metric factory, proxy, edition data and logger. DoRunInstallCheck resolves the campaign, builds
 * the metric once and tries the full JSON post before the reduced beacon request.
 */
using System;
using NLog;
using taldario.PDFCreator.Setup.Shared.Interfaces;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public abstract class InstallCheckRunnerBase
    {
        private readonly IInstallCheckSender _installCheckSender;
        private readonly IBeaconInstallCheckSender _beaconInstallCheckSender;

        protected InstallCheckRunnerBase(IInstallCheckSender installCheckSender, IBeaconInstallCheckSender beaconInstallCheckSender)
        {
            _installCheckSender = installCheckSender;
            _beaconInstallCheckSender = beaconInstallCheckSender;
        }

        /// <summary>Sends the metric to the install check service; if that fails, sends the short beacon.</summary>
        protected bool DoRunInstallCheck(IPDFCreatorRegistryHelper registryHelper, Func<string, InstallCheckMetric> buildMetric,
            ProxySettings proxySettings, IEditionProperties editionProperties, Logger logger)
        {
            // A campaign stored in the registry wins, and only a null or empty registry value
            // falls back to the edition. For example, registry "spring" beats edition "", while
            // registry null yields the edition's value.
            var campaign = registryHelper.GetCampaign();
            var metric = buildMetric(string.IsNullOrEmpty(campaign) ? editionProperties.Campaign : campaign);

            try
            {
                // Any exception from the sender, including an unsuccessful HTTP status, moves on
                // to the beacon with the same metric object.
                _installCheckSender.Send(metric, proxySettings);
                return true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex, "Could not send the install check, sending the beacon");
            }

            try
            {
                // The beacon takes no proxy settings and carries only four fields, so it is a
                // second, independent attempt.
                _beaconInstallCheckSender.Send(metric);
                return true;
            }
            catch (Exception ex)
            {
                logger.Warn(ex, "Could not send the install check beacon");
                // False only when both sends threw; a true result does not tell which channel
                // succeeded.
                return false;
            }
        }
    }
}
