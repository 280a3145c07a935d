/*
 * Immutable pair of a link address and its display text, set once in the constructor.
 */
namespace taldario.PDFCreator.Setup.GUI.Controls
{
    public class HyperLink
    {
        public HyperLink(string url, string text)
        {
            Url = url;
            Text = text;
        }

        public string Url { get; }
        public string Text { get; }
    }
}
