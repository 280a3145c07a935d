/*
 * Edition values; Professional is the only one declared, with value 0.
 */
namespace taldario.PDFCreator.UI.Presentation.Helper
{
    public enum Edition
    {
        Professional
    }
}
