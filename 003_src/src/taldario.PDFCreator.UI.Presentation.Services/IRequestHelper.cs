namespace taldario.PDFCreator.UI.Presentation.Services
{
    /// <summary>
    /// Interface with no members; RequestHelper is declared as implementing it.
    /// </summary>
    public interface IRequestHelper
    {
    }
}
