/*
 * Posts a trial request as a URL-encoded form and turns the outcome into a success flag with a
 * translated message. The form holds the email, the edition, the update and newsletter flags, and
 * where the request came from. A non-success HTTP status or any other exception inside the try
 * block is logged and returns false with the failure text.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using NLog;
using taldario.PDFCreator.Setup.Shared.Translations;

namespace taldario.PDFCreator.Setup.GUI.Helper
{
    public interface IRequestHelper
    {
        Task<(bool success, string message)> RequestTrial(RequestHelperTranslation translation, string email, string edition,
            bool isUpdate, string url, bool newsletter, bool fromSetup);
    }

    /// <summary>Sends a trial request form to the vendor's web site.</summary>
    public class RequestHelper : IRequestHelper
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public async Task<(bool success, string message)> RequestTrial(RequestHelperTranslation translation, string email, string edition,
            bool isUpdate, string url, bool newsletter, bool fromSetup)
        {
            // bool.ToString sends the flags as "True" or "False", and source is "setup" or
            // "application".
            var form = new Dictionary<string, string>
            {
                ["email"] = email,
                ["edition"] = edition,
                ["isUpdate"] = isUpdate.ToString(),
                ["newsletter"] = newsletter.ToString(),
                ["source"] = fromSetup ? "setup" : "application"
            };

            try
            {
                using var client = new HttpClient();
                (await client.PostAsync(url, new FormUrlEncodedContent(form))).EnsureSuccessStatusCode();
                return (true, translation.TrialRequestSent);
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "The trial request failed");
                return (false, translation.TrialRequestFailed);
            }
        }
    }
}
