/*
 * Reads a stored proxy definition from the registry into an Optional value and, separately, offers
 * an e-mail address check. A missing URL or any registry failure yields None, so a proxy is
 * returned only when a URL is set.
 */
using System;
using System.Net.Mail;
using Microsoft.Win32;
using Optional;
using taldario.LicenseValidator.Data;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public class ProxyConfig
    {
        public string Url { get; set; }
        public Option<ProxyCredentials> Credentials { get; set; }
    }

    /// <summary>Reads the proxy that an installed PDFCreator uses (registry key [edition key]\Proxy).</summary>
    public static class ProxyConfigHelper
    {
        public static Option<ProxyConfig> GetProxyConfig(string relativeEditionKey)
        {
            try
            {
                using var key = Registry.LocalMachine.OpenSubKey(relativeEditionKey + @"\Proxy");
                var url = key?.GetValue("Url") as string;
                if (string.IsNullOrEmpty(url))
                    return Option.None<ProxyConfig>();

                var username = key.GetValue("Username") as string;
                // Credentials exist only when a username is stored. The password is taken as
                // stored and is null when the value is missing.
                var credentials = string.IsNullOrEmpty(username)
                    ? Option.None<ProxyCredentials>()
                    : Option.Some(new ProxyCredentials(username, key.GetValue("Password") as string));
                return Option.Some(new ProxyConfig { Url = url, Credentials = credentials });
            }
            catch (Exception)
            {
                return Option.None<ProxyConfig>();
            }
        }
    }

    public static class EmailValidator
    {
        public static bool IsValidEmail(string email)
        {
            return MailAddress.TryCreate(email, out var address) && address.Address == email.Trim();
        }
    }
}
