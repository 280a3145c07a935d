namespace taldario.PDFCreator.UI.Presentation.Services
{
    /// <summary>
    /// Declares no members and implements the empty IRequestHelper interface.
    /// </summary>
    public class RequestHelper : IRequestHelper
    {
    }
}
