/*
 * Checks for and fetches newer setups. UpdateManager reads the release list from the edition's
 * UpdateInfoUrl and keeps releases newer than the running version. It raises an
 * UpdateDownloadInteraction with them and, on success, starts the setup at TempSetupPath; any
 * exception is logged and reported as false. SetupDownloadHelper streams SetupDownloadUrl into the
 * temp folder and reports progress as a fraction up to 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading;
using System.Threading.Tasks;
using NLog;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public class ReleaseInfo
    {
        public Version Version { get; set; }
    }

    public interface IUpdateManager
    {
        Task<bool> CheckAndMaybeInstallUpdate(CancellationToken cancellationToken);
    }

    /// <summary>Offers the newer releases listed at the edition's update address; a downloaded setup is started with the same arguments.</summary>
    public class UpdateManager : IUpdateManager
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IEditionProperties _editionProperties;
        private readonly ICurrentVersionHelper _currentVersionHelper;
        private readonly IInteractionRequest _interactionRequest;
        private readonly IProcessStarter _processStarter;

        public UpdateManager(IEditionProperties editionProperties, ICurrentVersionHelper currentVersionHelper, IInteractionRequest interactionRequest, IProcessStarter processStarter)
        {
            _editionProperties = editionProperties;
            _currentVersionHelper = currentVersionHelper;
            _interactionRequest = interactionRequest;
            _processStarter = processStarter;
        }

        public async Task<bool> CheckAndMaybeInstallUpdate(CancellationToken cancellationToken)
        {
            try
            {
                using var client = new HttpClient();
                // GetFromJsonAsync throws on an error status or malformed JSON; like a cancelled
                // request, that ends in the catch below.
                var releases = await client.GetFromJsonAsync<List<ReleaseInfo>>(_editionProperties.UpdateInfoUrl, cancellationToken);
                var currentVersion = _currentVersionHelper.GetApplicationVersion();
                // Sorting newest first makes newerReleases[0] the latest release. With 5.1.0
                // running and releases 5.0.0, 6.0.0 and 5.2.0, the list becomes 6.0.0, 5.2.0.
                var newerReleases = releases.Where(r => r.Version > currentVersion).OrderByDescending(r => r.Version).ToList();
                if (newerReleases.Count == 0 || cancellationToken.IsCancellationRequested)
                    return false;

                // The second argument is true when the newest release raises the major version. In
                // the example 6 > 5, so it is true; 5.2.0 alone would give false.
                var interaction = new UpdateDownloadInteraction(newerReleases, newerReleases[0].Version.Major > currentVersion.Major);
                await _interactionRequest.RaiseAsync(interaction);
                if (!interaction.Success)
                    return false;

                // Element 0 of GetCommandLineArgs is the running program, so only the real
                // arguments are forwarded, joined by single spaces.
                _processStarter.Start(interaction.TempSetupPath, string.Join(" ", Environment.GetCommandLineArgs().Skip(1)));
                return true;
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "The update check failed");
                return false;
            }
        }
    }

    public interface ISetupDownloadHelper
    {
        Task<string> DownloadSetup(IEditionProperties editionProperties, CancellationToken cancellationToken, IProgress<float> progress);
    }

    public class SetupDownloadHelper : ISetupDownloadHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <returns>The downloaded setup in the temp folder, or null if the download failed.</returns>
        public async Task<string> DownloadSetup(IEditionProperties editionProperties, CancellationToken cancellationToken, IProgress<float> progress)
        {
            string partialFile = null;
            try
            {
                using var client = new HttpClient();
                // ResponseHeadersRead returns once the headers arrive, so the body is streamed
                // below instead of being buffered whole. An error status throws before any file
                // exists.
                using var response = await client.GetAsync(editionProperties.SetupDownloadUrl, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
                response.EnsureSuccessStatusCode();
                var total = response.Content.Headers.ContentLength ?? 0;
                // The temp file takes the last segment of the URL path, so a URL ending in
                // /files/setup.exe?lang=en writes setup.exe; File.Create overwrites an existing
                // file of that name.
                var path = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(editionProperties.SetupDownloadUrl).LocalPath));

                await using var source = await response.Content.ReadAsStreamAsync(cancellationToken);
                await using var target = File.Create(path);
                // Set only after File.Create succeeds, so the catch deletes only a file this call
                // created.
                partialFile = path;
                var buffer = new byte[81920];
                long done = 0;
                int read;
                while ((read = await source.ReadAsync(buffer, cancellationToken)) > 0)
                {
                    await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken);
                    done += read;
                    // Progress is bytes written divided by the total; with a total of 200000, the
                    // first 81920-byte read reports 0.4096. Without a Content-Length the total is
                    // 0, and nothing is reported.
                    if (total > 0)
                        progress.Report((float)done / total);
                }

                return path;
            }
            catch (Exception ex)
            {
                // The try block's using declarations have closed both streams by the time the
                // catch runs, so the partial file can be deleted.
                if (partialFile != null)
                    File.Delete(partialFile);
                // A cancelled download is rethrown after cleanup instead of returning null, so
                // callers can tell it apart from a failure.
                if (cancellationToken.IsCancellationRequested)
                    throw;
                Logger.Warn(ex, "The setup download failed");
                return null;
            }
        }
    }
}
