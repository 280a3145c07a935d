/*
 * Two transports for the install-check metric. InstallCheckSender posts the full metric as JSON,
 * through a proxy when one is given. BeaconInstallCheckSender sends a plain GET with four fields
 * in the query. Both throw on network errors or a non-success status, and InstallCheckRunnerBase
 * relies on that to pick the fallback.
 */
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.Shared.Interfaces
{
    public interface IInstallCheckSender
    {
        void Send(InstallCheckMetric metric, ProxySettings proxySettings);
    }

    public interface IBeaconInstallCheckSender
    {
        void Send(InstallCheckMetric metric);
    }

    public class InstallCheckSender : IInstallCheckSender
    {
        private const string InstallCheckUrl = "https://installcheck.vendor.example/api/installcheck";

        public void Send(InstallCheckMetric metric, ProxySettings proxySettings)
        {
            var handler = new HttpClientHandler();
            // The proxy is set only when an address is given. Username and password are passed
            // even when they are null.
            if (!string.IsNullOrEmpty(proxySettings?.ProxyAddress))
                handler.Proxy = new WebProxy(proxySettings.ProxyAddress) { Credentials = new NetworkCredential(proxySettings.ProxyUsername, proxySettings.ProxyPassword) };

            using var client = new HttpClient(handler);
            // The synchronous HttpClient.Send blocks the calling thread until the response
            // arrives. EnsureSuccessStatusCode turns any non-2xx reply into an
            // HttpRequestException.
            client.Send(new HttpRequestMessage(HttpMethod.Post, InstallCheckUrl) { Content = JsonContent.Create(metric) }).EnsureSuccessStatusCode();
        }
    }

    public class BeaconInstallCheckSender : IBeaconInstallCheckSender
    {
        private const string BeaconUrl = "https://installcheck.vendor.example/beacon";

        public void Send(InstallCheckMetric metric)
        {
            // Only the product is URL-encoded. Version and the two enum values are inserted
            // through their ToString, e.g. 5.1.2 and the enum member names.
            var query = $"?product={WebUtility.UrlEncode(metric.Product)}&version={metric.Version}&exit={metric.ExitReason}&step={metric.ExitWorkflowStep}";
            using var client = new HttpClient();
            client.Send(new HttpRequestMessage(HttpMethod.Get, BeaconUrl + query)).EnsureSuccessStatusCode();
        }
    }
}
