/*
 * Starts files, programs and URIs through the Windows shell. It builds on that to open a prefilled
 * mail in the user's mail program by launching a mailto URI.
 */
using System;
using System.Diagnostics;

namespace taldario.PDFCreator.Setup.Shared.Helper
{
    public interface IProcessStarter
    {
        void Start(string fileName, string arguments = "");
    }

    public class ProcessStarter : IProcessStarter
    {
        public void Start(string fileName, string arguments = "")
        {
            // UseShellExecute is needed so that URI schemes such as mailto and documents open in
            // their associated program. The returned Process may be null and is disposed at once
            // because nothing waits on it.
            Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = true })?.Dispose();
        }
    }

    public interface IEmailHelper
    {
        void SendMail(string to, string subject, string body);
    }

    /// <summary>Opens the mail in the user's mail program (mailto).</summary>
    public class EmailHelper : IEmailHelper
    {
        private readonly IProcessStarter _processStarter;

        public EmailHelper(IProcessStarter processStarter)
        {
            _processStarter = processStarter;
        }

        public void SendMail(string to, string subject, string body)
        {
            // Subject and body are percent-encoded so that spaces, ampersands and line breaks
            // survive, e.g. "A & B" becomes A%20%26%20B. The recipient is inserted as given.
            _processStarter.Start($"mailto:{to}?subject={Uri.EscapeDataString(subject)}&body={Uri.EscapeDataString(body)}");
        }
    }
}
