/*
 * Plain data objects that view models pass to the interaction invoker. Each carries its inputs in,
 * and the settable properties (Response, Success, the proxy fields, TempSetupPath) hold what comes
 * back. Program maps each type to a view, and shows MessageInteraction through the WPF message box
 * by casting these enums.
 */
using System.Collections.Generic;
using taldario.PDFCreator.Setup.GUI.Helper;

namespace taldario.PDFCreator.Setup.GUI.Interactions
{
    // the values are those of the Windows message box (MB_OK, MB_YESNO, MB_ICON..., IDYES)
    public enum MessageOptions
    {
        OK = 0,
        YesNo = 4
    }

    public enum MessageIcon
    {
        Error = 16,
        Question = 32,
        Warning = 48,
        Info = 64
    }

    /// <summary>
    /// Only None and Yes are named; after the cast in Program, any other answer, such as No (7), is
    /// an unnamed value that is not Yes.
    /// </summary>
    public enum MessageResponse
    {
        None = 0,
        Yes = 6
    }

    public class MessageInteraction
    {
        public MessageInteraction(string text, MessageOptions buttons, MessageIcon icon)
        {
            Text = text;
            Buttons = buttons;
            Icon = icon;
        }

        public string Text { get; }
        public MessageOptions Buttons { get; }
        public MessageIcon Icon { get; }
        public MessageResponse Response { get; set; }
    }

    /// <summary>
    /// Address, Username and Password are settable so the dialog can hand back edited values
    /// together with Success.
    /// </summary>
    public class ProxySettingsInteraction
    {
        public ProxySettingsInteraction(string address, string username, string password)
        {
            Address = address;
            Username = username;
            Password = password;
        }

        public bool Success { get; set; }
        public string Address { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
    }

    public class ShowMarkdownInteraction
    {
        public ShowMarkdownInteraction(string title, string markdown)
        {
            Title = title;
            Markdown = markdown;
        }

        public string Title { get; }
        public string Markdown { get; }
    }

    public class UpdateDownloadInteraction
    {
        public UpdateDownloadInteraction(IEnumerable<ReleaseInfo> releaseInfos, bool showExtendedUpdateHint)
        {
            ReleaseInfos = releaseInfos;
            ShowExtendedUpdateHint = showExtendedUpdateHint;
        }

        public IEnumerable<ReleaseInfo> ReleaseInfos { get; }
        public bool ShowExtendedUpdateHint { get; }
        public bool Success { get; set; }
        public string TempSetupPath { get; set; }
    }
}
