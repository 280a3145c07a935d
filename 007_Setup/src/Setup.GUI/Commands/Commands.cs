/*
 * Setup commands. UrlOpenCommand casts its parameter to string and hands it to the process
 * starter, and it can always execute. ShowLicenseCommand downloads the edition's licence agreement
 * as text and raises an interaction that shows it as markdown, titled with the product name. If
 * the download fails for any reason, the failure is logged and the same URL is opened through the
 * URL command instead, and no interaction is raised.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using NLog;
using taldario.Obsidian;
using taldario.Obsidian.Trigger;
using taldario.PDFCreator.Setup.GUI.Interactions;
using taldario.PDFCreator.Setup.Shared;
using taldario.PDFCreator.Setup.Shared.Helper;

namespace taldario.PDFCreator.Setup.GUI.Commands
{
    public interface IUrlOpenCommand : ICommand
    {
    }

    /// <summary>Opens the url given as parameter in the default browser.</summary>
    public class UrlOpenCommand : IUrlOpenCommand
    {
        private readonly IProcessStarter _processStarter;

        public UrlOpenCommand(IProcessStarter processStarter)
        {
            _processStarter = processStarter;
        }

        /// <summary>
        /// Never raised, since CanExecute is constantly true.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => true;

        /// <summary>
        /// A non-string parameter throws InvalidCastException, while null reaches the starter as
        /// null.
        /// </summary>
        public void Execute(object parameter) => _processStarter.Start((string)parameter);
    }

    /// <summary>Shows the licence agreement; if it cannot be loaded, opens it in the browser.</summary>
    public class ShowLicenseCommand : AsyncCommandBase
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        private readonly IEditionProperties _editionProperties;
        private readonly IInteractionRequest _interactionRequest;
        private readonly IUrlOpenCommand _urlOpenCommand;

        public ShowLicenseCommand(IEditionProperties editionProperties, IInteractionRequest interactionRequest, IUrlOpenCommand urlOpenCommand)
        {
            _editionProperties = editionProperties;
            _interactionRequest = interactionRequest;
            _urlOpenCommand = urlOpenCommand;
        }

        public override bool CanExecute(object parameter) => true;

        public override async Task ExecuteAsync(object parameter)
        {
            string markdown;
            try
            {
                // The client is disposed at the end of the try block, before the interaction is
                // raised.
                using var client = new HttpClient();
                // GetStringAsync throws for non-success HTTP status codes as well as for network
                // errors, so both take the fallback path.
                markdown = await client.GetStringAsync(_editionProperties.LicenseAgreementUrl);
            }
            catch (Exception ex)
            {
                Logger.Warn(ex, "Could not load the license agreement");
                _urlOpenCommand.Execute(_editionProperties.LicenseAgreementUrl);
                return;
            }

            // The markdown is always assigned here, because the catch block returns.
            await _interactionRequest.RaiseAsync(new ShowMarkdownInteraction(_editionProperties.ProductName, markdown));
        }
    }
}
